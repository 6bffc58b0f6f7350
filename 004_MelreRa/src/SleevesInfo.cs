/*
 * Builds the geometry for one Revit sleeve family instance when the object is constructed: an
 * inner box solid, an outer box solid grown by the tolerances in SleevesParamInfo, an axis line
 * and a diagonal between corner points. The constructor first decides whether the sleeve is a pipe
 * sleeve or another kind from its parameters. It then takes one of three paths (vertical pipe,
 * non-vertical pipe, other) to produce eight corner points per box. Each box goes through
 * CreateSolidFrom8Points, and the inner corner list also feeds GetDiagonalPoints. Failures in
 * solid or diagonal creation are swallowed, so those properties can stay null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace MelreRa;

public class SleevesInfo
{
    public FamilyInstance sleeve { get; set; }
    public BoundingBoxXYZ bbSleeve { get; set; }
    /// <summary>
    /// Pipe sleeves get a segment of full parameter length through the insertion point along the
    /// connector direction. Other sleeves get a 5-unit ray from sleeveCenter along
    /// FacingOrientation.
    /// </summary>
    public Line lineSleeve { get; set; }
    public XYZ sleevePoint { get; set; }
    /// <summary>
    /// Same as sleevePoint for pipe sleeves; for other sleeves it is raised by half of paramS.
    /// </summary>
    public XYZ sleeveCenter { get; set; }
    public ElementId elId { get; set; }
    /// <summary>
    /// Holds half of the length parameter converted from Revit's internal feet to millimetres (l *
    /// 304.8). For example, an L of 2 ft gives l = 1 and lenMM = 304.8.
    /// </summary>
    public double lenMM { get; set; }
    public typeSleeve type { get; set; }
    public enum typeSleeve
    {
        pipe,
        other,
    }
    /// <summary>
    /// Inner box solid; stays null if the loft in CreateSolidFrom8Points throws. The diagonal step
    /// runs only when it is non-null.
    /// </summary>
    public Solid solid { get; set; }
    /// <summary>
    /// Box grown by dopusk and/or dopusk1, depending on the branch; null if its loft fails.
    /// </summary>
    public Solid solidOut { get; set; }
    /// <summary>
    /// First corner of whichever box was built last in the branch taken. That is the outer box for
    /// vertical pipe and other sleeves, and the inner box for non-vertical pipe sleeves.
    /// </summary>
    public XYZ p11 { get; set; }
    public Line diagonal { get; set; }
    public XYZ minPoint { get; set; }
    public XYZ maxPoint { get; set; }
    /// <summary>
    /// Set for pipe sleeves whose axis rounds to vertical and for other sleeves whose size type is
    /// "3".
    /// </summary>
    public bool isVert { get; set; }

    public SleevesInfo(FamilyInstance el, SleevesParamInfo sleevesParamInfo)
    {
        double dopusk = sleevesParamInfo.dopusk;
        double dopusk1 = sleevesParamInfo.dopusk1;

        isVert = false;

        try
        {
            // Refreshes the document so the bounding box, location and parameters read below
            // reflect pending changes. Any exception is ignored so construction continues.
            el.Document.Regenerate();
        }
        catch { }
        
        sleeve = el;
        
        bbSleeve = el.get_BoundingBox(null);

        // The presence of paramDout alone decides the sleeve kind. Pipe sleeves then read their
        // half-length from paramL, all others from paramX.
        if (HelperStandSleeves.HasParam(el, StandSleevesStat.paramDout)) type = typeSleeve.pipe;
        else type = typeSleeve.other;

        var l = 0.0;
        if (type == typeSleeve.pipe)
            l = el.GetParameters(StandSleevesStat.paramL).FirstOrDefault().AsDouble() / 2;
        else
            l = el.GetParameters(StandSleevesStat.paramX).FirstOrDefault().AsDouble() / 2;


        sleevePoint = (el.Location as LocationPoint).Point;

        elId = el.Id;

        lenMM = l * 304.8;
        List<XYZ> points = new List<XYZ>();

        if (type == typeSleeve.pipe)
        {
            var dOut = el.GetParameters(StandSleevesStat.paramDout).FirstOrDefault().AsDouble();

            sleeveCenter = sleevePoint;
            var connectors = el.MEPModel.ConnectorManager.Connectors;
            // The axis direction comes from the first two connectors, so a pipe sleeve must have
            // at least two.
            List<Connector> listCon = (from Connector item in connectors
                                       select item).ToList();

            var point1 = listCon[0].Origin;
            var point2 = listCon[1].Origin;
            var dir = Line.CreateBound(point1, point2).Direction.Normalize();

            var p1 = sleevePoint + dir * l;
            var p2 = sleevePoint - dir * l;
            lineSleeve = Line.CreateBound(p1, p2);

            var dirSle = lineSleeve.Direction.Normalize();
            // Rounding the Z component treats an axis as vertical when it is steep enough. Z = 0.8
            // rounds to 1 and takes this branch; Z = 0.4 rounds to 0 and takes the horizontal
            // branch.
            if (Math.Abs(Math.Round(dirSle.Z)) == 1)
            {
                isVert = true;
                // For a vertical axis the box is axis-aligned: a dOut by dOut square in XY, from
                // -l to +l about the centre. The first four corners form the bottom loop and the
                // last four the top loop, each listed around the square.
                p11 = sleeveCenter +
                    new XYZ(
                          -dOut / 2,
                          -dOut / 2,
                          -l
                          );

                var p12 = sleeveCenter +
                       new XYZ(
                            -dOut / 2,
                            dOut / 2,
                            -l
                            );

                var p13 = sleeveCenter +
                       new XYZ(
                              dOut / 2,
                            dOut / 2,
                            -l
                            );

                var p14 = sleeveCenter +
                       new XYZ(
                            dOut / 2,
                            -dOut / 2,
                            -l
                            );

                var p21 = sleeveCenter +
                    new XYZ(
                          -dOut / 2,
                          -dOut / 2,
                          l
                          );

                var p22 = sleeveCenter +
                       new XYZ(
                            -dOut / 2,
                            dOut / 2,
                            l
                            );

                var p23 = sleeveCenter +
                       new XYZ(
                              dOut / 2,
                            dOut / 2,
                            l
                            );

                var p24 = sleeveCenter +
                       new XYZ(
                            dOut / 2,
                            -dOut / 2,
                            l
                            );
                points.Add(p11);
                points.Add(p12);
                points.Add(p13);
                points.Add(p14);
                points.Add(p21);
                points.Add(p22);
                points.Add(p23);
                points.Add(p24);

                try
                {
                    solid = CreateSolidFrom8Points(new List<XYZ> { p11, p12, p13, p14, p21, p22, p23, p24 });
                }
                catch
                {
                }

                // The same eight corners are recomputed with every coordinate pushed outward by
                // dopusk1, giving a box larger by dopusk1 on all six sides. Because p11 is
                // overwritten here, it ends up holding the outer corner.
                p11 = sleeveCenter +
                   new XYZ(
                         -dOut / 2 - dopusk1,
                         -dOut / 2 - dopusk1,
                         -l - dopusk1
                         );

                p12 = sleeveCenter +
                       new XYZ(
                            -dOut / 2 - dopusk1,
                            dOut / 2 + dopusk1,
                           -l - dopusk1
                            );

                p13 = sleeveCenter +
                       new XYZ(
                              dOut / 2 + dopusk1,
                            dOut / 2 + dopusk1,
                            -l - dopusk1
                            );

                p14 = sleeveCenter +
                       new XYZ(
                            dOut / 2 + dopusk1,
                            -dOut / 2 - dopusk1,
                            -l - dopusk1
                            );

                p21 = sleeveCenter +
                    new XYZ(
                          -dOut / 2 - dopusk1,
                          -dOut / 2 - dopusk1,
                          l + dopusk1
                          );

                p22 = sleeveCenter +
                       new XYZ(
                            -dOut / 2 - dopusk1,
                            dOut / 2 + dopusk1,
                            l + dopusk1
                            );

                p23 = sleeveCenter +
                       new XYZ(
                              dOut / 2 + dopusk1,
                            dOut / 2 + dopusk1,
                            l + dopusk1
                            );

                p24 = sleeveCenter +
                       new XYZ(
                            dOut / 2 + dopusk1,
                            -dOut / 2 - dopusk1,
                            l + dopusk1
                            );
                try
                {
                    solidOut = CreateSolidFrom8Points([p11, p12, p13, p14, p21, p22, p23, p24]);
                }
                catch { }
            }
            else
            {
                // Height is taken as the pipe diameter around the insertion point's Z, independent
                // of any slope in the axis.
                var z1 = sleevePoint.Z - dOut / 2;
                var z2 = sleevePoint.Z + dOut / 2;

                // Horizontal perpendicular obtained by rotating the axis 90 degrees about Z.
                // Offsetting along it gives the box width.
                var dirPer = new XYZ(-dirSle.Y, dirSle.X, 0).Normalize();
                var lPer = el.GetParameters(StandSleevesStat.paramDout).FirstOrDefault().AsDouble() / 2 + dopusk1;

                // Outer box: the ends p1 and p2 are pushed along the axis by dopusk. Sideways,
                // each side is half the diameter plus dopusk1; vertically the box grows by
                // dopusk1.
                var p1Out = p1 + (dir * dopusk) + (dirPer * lPer);
                var p2Out = p1 + (dir * dopusk) - (dirPer * lPer);
                var p3Out = p2 - (dir * dopusk) + (dirPer * lPer);
                var p4Out = p2 - (dir * dopusk) - (dirPer * lPer);

                var p11Out = new XYZ(p1Out.X, p1Out.Y, z1 - dopusk1);
                var p12Out = new XYZ(p2Out.X, p2Out.Y, z1 - dopusk1);
                var p13Out = new XYZ(p3Out.X, p3Out.Y, z1 - dopusk1);
                var p14Out = new XYZ(p4Out.X, p4Out.Y, z1 - dopusk1);
                var p21Out = new XYZ(p1Out.X, p1Out.Y, z2 + dopusk1);
                var p22Out = new XYZ(p2Out.X, p2Out.Y, z2 + dopusk1);
                var p23Out = new XYZ(p3Out.X, p3Out.Y, z2 + dopusk1);
                var p24Out = new XYZ(p4Out.X, p4Out.Y, z2 + dopusk1);
                try
                {
                    // Corners are passed in the order 1, 2, 4, 3 so each loop walks around the
                    // rectangle. With 1 and 2 at one end and 3 and 4 at the other, the order 1, 2,
                    // 3, 4 would cross the diagonal.
                    solidOut = CreateSolidFrom8Points([p11Out, p12Out, p14Out, p13Out, p21Out, p22Out, p24Out, p23Out]);
                }
                catch { }


                // The inner box uses the bare half-diameter with no tolerance, and its ends are
                // exactly p1 and p2.
                lPer = el.GetParameters(StandSleevesStat.paramDout).FirstOrDefault().AsDouble() / 2;

                var p1In = p1 + (dirPer * lPer);
                var p2In = p1 - (dirPer * lPer);
                var p3In = p2 + (dirPer * lPer);
                var p4In = p2 - (dirPer * lPer);

                var p111 = new XYZ(p1In.X, p1In.Y, z1 );
                var p112 = new XYZ(p2In.X, p2In.Y, z1 );
                var p113 = new XYZ(p3In.X, p3In.Y, z1 );
                var p114 = new XYZ(p4In.X, p4In.Y, z1 );
                var p121 = new XYZ(p1In.X, p1In.Y, z2);
                var p122 = new XYZ(p2In.X, p2In.Y, z2);
                var p123 = new XYZ(p3In.X, p3In.Y, z2);
                var p124 = new XYZ(p4In.X, p4In.Y, z2);

                // For this branch p11 keeps the inner box's first corner, since no outer
                // recomputation follows.
                p11 = p111;

                points.Add(p111);
                points.Add(p112);
                points.Add(p113);
                points.Add(p114);
                points.Add(p121);
                points.Add(p122);
                points.Add(p123);
                points.Add(p124);

                try
                {
                    solid = CreateSolidFrom8Points(new List<XYZ> { p111, p112, p114, p113, p121, p122, p124, p123 });
                }
                catch
                {
                }
            }
        }

        else
        {
            // Non-pipe sleeves take their axis from the instance's facing orientation rather than
            // from connectors.
            var dirSle = el.FacingOrientation.Normalize();

            var dOut = el.GetParameters(StandSleevesStat.paramY).FirstOrDefault().AsDouble();
            var dIn = el.GetParameters(StandSleevesStat.paramX).FirstOrDefault().AsDouble();

            var h = el.GetParameters(StandSleevesStat.paramZ).FirstOrDefault().AsDouble();
            var off = el.GetParameters(StandSleevesStat.paramS).FirstOrDefault().AsDouble() / 2;

            // The box centre is lifted by half of paramS, so z1 and z2 below span h around that
            // raised point.
            sleeveCenter = sleevePoint + new XYZ(0, 0, off);

            var z1 = sleevePoint.Z - h / 2 + off;
            var z2 = sleevePoint.Z + h / 2 + off;

            lineSleeve = Line.CreateBound(sleeveCenter, sleeveCenter + dirSle * 5);
            // paramY (named dOut here) sets the half-width across the facing direction, and paramX
            // (dIn) sets the half-depth along it.
            var points1 = GetBluePoints(sleevePoint, dirSle, dOut / 2, dIn / 2);

            var p1 = points1[0];
            var p2 = points1[1];
            var p3 = points1[2];
            var p4 = points1[3];
            p11 = new XYZ(p1.X, p1.Y, z1);
            var p12 = new XYZ(p2.X, p2.Y, z1);
            var p13 = new XYZ(p3.X, p3.Y, z1);
            var p14 = new XYZ(p4.X, p4.Y, z1);
            var p21 = new XYZ(p1.X, p1.Y, z2);
            var p22 = new XYZ(p2.X, p2.Y, z2);
            var p23 = new XYZ(p3.X, p3.Y, z2);
            var p24 = new XYZ(p4.X, p4.Y, z2);

            try
            {
                solid = CreateSolidFrom8Points([p11, p12, p14, p13, p21, p22, p24, p23]);
            }
            catch
            {
            }

            // GetSizes receives this object while solidOut, minPoint, maxPoint and diagonal are
            // still unset. Only properties assigned above are available to it at this point.
            HelperFillParamForSleeves.GetSizes(this,
                out List<CommunInfoForSleeve> communInfosForSleeve,
                out string sleeveType,
                out List<double> listD,
                sleevesParamInfo);

            var dopusk1New = dopusk1;

            // Size type "3" marks the sleeve vertical: both horizontal half-sizes grow by dopusk1,
            // while the vertical margin switches to dopusk. Any other type grows the width by
            // dopusk1, the depth by dopusk and the height by dopusk1.
            if(sleeveType == "3")
            {
                isVert = true;
                points1 = GetBluePoints(sleevePoint, dirSle, dOut / 2 + dopusk1, dIn / 2 + dopusk1);

                dopusk1New = dopusk;
            }
            else
            {
                points1 = GetBluePoints(sleevePoint, dirSle, dOut / 2 + dopusk1, dIn / 2 + dopusk);

            }

            p1 = points1[0];
            p2 = points1[1];
            p3 = points1[2];
            p4 = points1[3];
            p11 = new XYZ(p1.X, p1.Y, z1 - dopusk1New);
            p12 = new XYZ(p2.X, p2.Y, z1 - dopusk1New);
            p13 = new XYZ(p3.X, p3.Y, z1 - dopusk1New);
            p14 = new XYZ(p4.X, p4.Y, z1 - dopusk1New);
            p21 = new XYZ(p1.X, p1.Y, z2 + dopusk1New);
            p22 = new XYZ(p2.X, p2.Y, z2 + dopusk1New);
            p23 = new XYZ(p3.X, p3.Y, z2 + dopusk1New);
            p24 = new XYZ(p4.X, p4.Y, z2 + dopusk1New);

            try
            {
                solidOut = CreateSolidFrom8Points([p11, p12, p14, p13, p21, p22, p24, p23]);
            }
            catch
            {
            }

            // Unlike the pipe branches, the points list here receives the outer corners, because
            // the variables were reassigned above.
            points.Add(p11);
            points.Add(p12);
            points.Add(p13);
            points.Add(p14);
            points.Add(p21);
            points.Add(p22);
            points.Add(p23);
            points.Add(p24);
        }

        try
        {
            if (solid != null)
            {
                // The farthest pair among the eight corners is a space diagonal of the box. Its XY
                // is kept, and Z is replaced by the overall minimum and maximum so minPoint lies
                // on the bottom face and maxPoint on the top. If all points coincide, both ends
                // are null, and the resulting exception is swallowed by the surrounding catch.
                var diag = GetDiagonalPoints(points);

                var pMin = diag.Item1;
                var pMax = diag.Item2;

                double minZ = points.Select(p => p.Z).Min();
                double maxZ = points.Select(p => p.Z).Max();

                minPoint = new XYZ(pMin.X, pMin.Y, minZ);
                maxPoint = new XYZ(pMax.X, pMax.Y, maxZ);

                diagonal = Line.CreateBound(minPoint, maxPoint);

            }
        }
        catch { }
    }

    /// <summary>
    /// Builds an axis-aligned box at the origin, extrudes it along Z, and then maps it with a
    /// transform. After the mapping, the box's length runs along direction, it is centred on
    /// center, and it has the given width and height.
    /// </summary>
    public Solid CreateCenteredSolid(XYZ center, XYZ direction, double width, double height, double length, Document doc)
    {
        // 1. Нормализуем направление
        XYZ dir = direction.Normalize();
        // A helper axis is needed for the cross product. If direction is parallel to Z, the
        // product with Z would be zero, so Y is used instead.
        XYZ ex = XYZ.BasisZ;

        if (dir.IsAlmostEqualTo(ex) || dir.IsAlmostEqualTo(-ex))
            ex = XYZ.BasisY; // если direction параллелен Z, берём Y

        // 2. Ортонормированная система
        XYZ x = dir.CrossProduct(ex).Normalize();           // вправо
        // Recomputes the up axis so that x, ex and dir are mutually perpendicular unit vectors.
        ex = x.CrossProduct(dir).Normalize();               // вверх (Z)

        // 3. Построение Transform
        Transform transform = Transform.Identity;
        transform.BasisX = x;       // X — вправо
        transform.BasisY = ex;
        transform.BasisZ = dir;

        // 4. Смещение ноль точки так, чтобы геометрия была центрирована
        XYZ offset = -0.5 * width * x + -0.5 * height * ex + -0.5 * length * dir;
        // Shifting the origin by half of each size centres the box. For example, width 2, height 1
        // and length 4 place the corner at center - 1·x - 0.5·ex - 2·dir, so the box spans ±1,
        // ±0.5 and ±2 around center.
        transform.Origin = center + offset;

        // 5. Прямоугольник в плоскости XY (low-level)
        XYZ pt1 = new XYZ(0, 0, 0);
        XYZ pt2 = new XYZ(width, 0, 0);
        XYZ pt3 = new XYZ(width, height, 0);
        XYZ pt4 = new XYZ(0, height, 0);

        List<Curve> curves = new List<Curve>
        {
            Line.CreateBound(pt1, pt2),
            Line.CreateBound(pt2, pt3),
            Line.CreateBound(pt3, pt4),
            Line.CreateBound(pt4, pt1)
        };

        CurveLoop loop = CurveLoop.Create(curves);

        // 6. Создаём экструзию
        Solid extrudedBox = GeometryCreationUtilities.CreateExtrusionGeometry(
            new List<CurveLoop> { loop },
            XYZ.BasisZ,
            length
        );

        // 7. Поворачиваем/смещаем солид
        Solid finalShape = SolidUtils.CreateTransformed(extrudedBox, transform);

        return finalShape;
    }

    /// <summary>
    /// Checks all 28 pairs of the eight points and returns the first pair with the strictly
    /// greatest distance; later ties do not replace it. Any count other than eight throws
    /// ArgumentException.
    /// </summary>
    public (XYZ, XYZ) GetDiagonalPoints(List<XYZ> points)
    {
        if (points == null || points.Count != 8)
            throw new ArgumentException("Нужно передать ровно 8 точек");

        double maxDist = 0;
        XYZ startPoint = null, endPoint = null;

        for (int i = 0; i < points.Count; i++)
        {
            for (int j = i + 1; j < points.Count; j++)
            {
                double dist = points[i].DistanceTo(points[j]);

                if (dist > maxDist)
                {
                    maxDist = dist;
                    startPoint = points[i];
                    endPoint = points[j];
                }
            }
        }

        return (startPoint, endPoint);
    }

    /// <summary>
    /// Lofts between two rectangular loops. Corners 0–3 form the bottom loop and 4–7 the top, and
    /// each group must be listed in order around its rectangle for CurveLoop.Create to accept it.
    /// Exceptions from the line, loop or loft creation propagate to the caller, whose catch leaves
    /// the solid property null.
    /// </summary>
    private Solid CreateSolidFrom8Points(List<XYZ> corners)
    {
        // corners — список из 8 точек прямоугольного тела

        // Основание (нижняя грань)
        List<Curve> loop1 = new List<Curve>
    {
        Line.CreateBound(corners[0], corners[1]),
        Line.CreateBound(corners[1], corners[2]),
        Line.CreateBound(corners[2], corners[3]),
        Line.CreateBound(corners[3], corners[0])
    };

        // Вершина (верхняя грань)
        List<Curve> loop2 = new List<Curve>
    {
        Line.CreateBound(corners[4], corners[5]),
        Line.CreateBound(corners[5], corners[6]),
        Line.CreateBound(corners[6], corners[7]),
        Line.CreateBound(corners[7], corners[4])
    };

        // Создаём CurveLoop для каждой грани
        CurveLoop cl1 = CurveLoop.Create(loop1);
        CurveLoop cl2 = CurveLoop.Create(loop2);

        // Создаём Solid с помощью Loft
        Solid solid = GeometryCreationUtilities.CreateLoftGeometry(
            new List<CurveLoop> { cl1, cl2 },
            new SolidOptions(ElementId.InvalidElementId, ElementId.InvalidElementId)
        );

        return solid;
    }

    /// <summary>
    /// Returns the four corners of a rectangle in the order (+b,+a), (+b,-a), (-b,+a), (-b,-a),
    /// where b runs along direction and a along its horizontal perpendicular. Example: origin 0,
    /// direction (1,0,0), a = 1 and b = 2 give (2,1), (2,-1), (-2,1) and (-2,-1). Callers therefore
    /// reorder the points to 0, 1, 3, 2 to form a loop.
    /// </summary>
    private List<XYZ> GetBluePoints(XYZ origin, XYZ direction, double a, double b)
    {
        // Нормируем направление
        XYZ dir = direction.Normalize();

        // Перпендикуляр в плоскости XY (можно выбрать любой, который не совпадает с dir)
        XYZ perpDir = new XYZ(-dir.Y, dir.X, 0).Normalize();

        // Точки, смещённые от origin на ±b в направлении dir и на ±a по перпендикуляру
        XYZ p1 = origin + (dir * b) + (perpDir * a);
        XYZ p2 = origin + (dir * b) - (perpDir * a);
        XYZ p3 = origin - (dir * b) + (perpDir * a);
        XYZ p4 = origin - (dir * b) - (perpDir * a);

        return [p1, p2, p3, p4];
    }
}
