/*
 * Merges overlapping hole family instances in a Revit document into one rectangular hole instance.
 * The edge endpoints of the holes' solids are collected, flattened to XY and deduplicated. They
 * are then reduced to a convex hull and enclosed in a rectangle, whose centre, side lengths and
 * long-side direction set the placement, rotation and parameters of a new instance of the given
 * family symbol. The vertical and horizontal variants differ in the level they pick and in which
 * parameters get the height and the length. The merge methods create, rotate and delete elements,
 * so they must run inside an open Revit transaction.
 */
using Autodesk.Revit.DB;
using TorteVan;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TorteVan
{
    public static class UnionHoleHelper
    {
        /// <summary>
        /// Collects every other valid hole whose solidOut intersects first.solidOut, merges that
        /// group together with first, and appends the merged hole to ListOtherHoles. The merged
        /// originals stay in the list but are deleted from the document, so later calls skip them
        /// through the IsValidObject check.
        /// </summary>
        public static void UnionVertNewHoles(HoleInfoForUnion first, ref List<HoleInfoForUnion> ListOtherHoles, List<LevelInfoForSearchPoint> AllLevelsInfo, FamilySymbol PryamougHole, bool SaveStory, bool fastUnion)
        {
            // With no element behind first there is nothing to place or compare, so the list is
            // left unchanged.
            if(first.holeInfoClass.hole == null) return;

            List<HoleInfoForUnion> HoleListForUnion = new List<HoleInfoForUnion>();

            foreach (var other in ListOtherHoles)
            {
                if (other != null)
                {
                    if (other.holeInfoClass.hole.IsValidObject)
                    {
                        // Comparing Ids keeps first out of its own group, because a solid always
                        // intersects itself.
                        if (first.holeInfoClass.hole.Id != other.holeInfoClass.hole.Id)
                        {
                            if (AreSolidsIntersecting(first.solidOut, other.solidOut))
                            {
                                HoleListForUnion.Add(other);
                            }
                        }
                    }
                }
            }
            if (HoleListForUnion.Count > 0)
            {
                // first is added last, so index 0 (which supplies the document and, with
                // fastUnion, the facing direction) is one of the intersecting holes, not first.
                HoleListForUnion.Add(first);
                var newHole = UnionListVertHoles(HoleListForUnion, AllLevelsInfo, PryamougHole, true, SaveStory, fastUnion);

                // A null result means no four-corner rectangle was produced, and nothing is
                // appended.
                if (newHole != null)  ListOtherHoles.Add(newHole);
            }
        }

        // Метод для объединения вертикальных отверстий
        public static HoleInfoForUnion UnionListVertHoles(List<HoleInfoForUnion> ListForUnion, List<LevelInfoForSearchPoint> AllLevelsInfo, FamilySymbol PryamougHole, bool deleteOld, bool saveStory, bool fastUnion)
        {
            // The list must be non-empty, because element 0 supplies the document. The merged hole
            // spans the XY footprint and the vertical extent of every solid in the list.
            Document doc = ListForUnion[0].holeInfoClass.hole.Document;
            // Points come from x.solid, not from the solidOut used for the intersection test.
            var pointsSolids = GetSolidPoints(ListForUnion.Select(x => x.solid).ToList(), doc);
            // Определяем нижний и верхний уровни для вертикальных отверстий
            double lowerLevelMark = pointsSolids.Min(x => x.Z);
            double upperLevelMark = pointsSolids.Max(x => x.Z);
            // The vertical extent over all solids becomes the hole height. For example, marks of
            // 10 and 13 give 3.
            double elevationDiff = upperLevelMark - lowerLevelMark;

            // Получаем только горизонтальные коодинаты (X, Y) для проекции на уровень нижней грани
            var lowerPoints2D = pointsSolids.Select(x => new XYZ(x.X, x.Y, 0)).ToList();
            var uniquePoints = FilterUniqueXY(lowerPoints2D);

            // The hull drops inner and collinear points. The minimal-area rectangle is then fitted
            // to it and returns four corners in order around its perimeter.
            var hull = GetConvexHull(uniquePoints);
            uniquePoints = GetMinimalBoundingBox(hull);
            if (uniquePoints.Count == 4)
            {

                // Z is zero because the corners were flattened. The vertical position comes from
                // the level and the elevation parameter instead.
                XYZ CenterPoint = new XYZ(uniquePoints.Average(p => p.X), uniquePoints.Average(p => p.Y), uniquePoints.Average(p => p.Z));

                // The six pairs of four corners are the four sides plus the two diagonals.
                var edges = new List<(XYZ Start, XYZ End)>
                {
                    (uniquePoints[0], uniquePoints[1]), // 0-1
                    (uniquePoints[0], uniquePoints[2]),// 0-2
                    (uniquePoints[0], uniquePoints[3]),// 0-3
                    (uniquePoints[1], uniquePoints[2]),// 1-2
                    (uniquePoints[1], uniquePoints[3]),// 1-3
                    (uniquePoints[2], uniquePoints[3]),// 2-3
                };
                var edgeDistances = edges.Select(p => new { Vector = (p.End - p.Start), Length = (p.End - p.Start).GetLength() }).ToList();

                // 2. Сортируем по убыванию длины
                var sortedEdges = edgeDistances.OrderByDescending(p => p.Length).ToList();
                var sortLength = sortedEdges.OrderByDescending(l => l.Length).ToList();
                // The two diagonals are always the longest pairs, so skipping two leaves the four
                // sides. For a 3 by 1 rectangle, the sorted lengths are 3.162, 3.162, 3, 3, 1, 1,
                // which gives LengthFinish 3, WidthHole 1, and vectorY along a long side.
                var edgesRaznravl = sortedEdges.Skip(2).ToList();

                double LengthFinish = edgesRaznravl.Max(v => v.Length);
                double WidthHole = edgesRaznravl.Min(v => v.Length);
                XYZ vectorY = edgesRaznravl.First(v => Math.Abs(v.Length - LengthFinish) < 1e-6).Vector.Normalize();

                // With fastUnion, the direction comes from the first element's facing instead of
                // the rectangle. Length and width are swapped when the cross product of that
                // facing and the long side rounds to a non-zero length. That happens when the sine
                // of the angle between them is at least 0.5, for example when the facing is
                // perpendicular to the long side.
                if (fastUnion)
                {
 
                    vectorY = ListForUnion[0].holeInfoClass.hole.FacingOrientation;
                    XYZ FacingOrientation = vectorY.Normalize();
                    // Exact equality is enough here, because LengthFinish was taken as the Max of
                    // this same list.
                    XYZ vector = edgesRaznravl.FirstOrDefault(x => x.Length == LengthFinish).Vector;
                    XYZ normalVector = vector.Normalize();

                    XYZ CrossProductCenterAndUniq = FacingOrientation.CrossProduct(normalVector);

                    double roundnum = 0.000000001;
                    double length = CrossProductCenterAndUniq.GetLength();
                    double widthLength = CrossProductCenterAndUniq.GetLength();

                    if (Math.Round(widthLength) != Math.Round(roundnum))
                    {
                        (WidthHole, LengthFinish) = (LengthFinish, WidthHole);
                    }
                }




                //См ссылку https://forums.autodesk.com/t5/revit-api-forum/rotation-of-a-family-instance-around-its-vertical-axis-based-on-its/td-p/13679227
                Level level = LevelInfoForSearchPoint.GetLevel(new XYZ(0, 0, lowerLevelMark), AllLevelsInfo);
                // The rotation axis is a vertical line through the insertion point, so rotating
                // the instance spins it in place. The level is the one found for the lowest mark.
                Line zAxisLine = Line.CreateBound(CenterPoint, CenterPoint + new XYZ(0, 0, 1));
                ; // Создаем вертикальную ось Z
                FamilyInstance instance = doc.Create.NewFamilyInstance(CenterPoint, PryamougHole, level, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
                // AngleTo gives an unsigned angle from 0 to π, so the turn may go the wrong way.
                // If the instance first faced +Y and vectorY is (0.5, 0.866), the angle is 30°.
                // The counter-clockwise turn leaves the instance facing (-0.5, 0.866), 60° off.
                // The correction of -60° then gives a net -30°, which matches vectorY.
                double angleSpin = vectorY.AngleTo(XYZ.BasisY); // Вычисляем угол между направлением отверстия и вектором BasisY
                ElementTransformUtils.RotateElement(doc, instance.Id, zAxisLine, angleSpin); //Поворачиваем семейство отверстия вокруг точки вставки, используя угол, полученный выше
                                                                                             // Проверяем ориентацию отверстия после поворота и если отверстие развернуто на 180 градусов, то корректируем угол
                double angle = Math.Round(vectorY.AngleTo(instance.FacingOrientation) / Math.PI * 180, 2);
                // 180° is accepted because an opposite facing still lines the hole up with the
                // rectangle's sides.
                if (angle == 0 || angle == 180)
                {
                }
                else
                {
                    ElementTransformUtils.RotateElement(doc, instance.Id, zAxisLine, -angleSpin * 2);//Дополнительный поворот на двойной угол для исправления ориентации
                }

                // The wall-width parameter is optional on the family. The width, height, elevation
                // and depth parameters are read without a null check, so the family must define
                // them.
                var paramWidth = instance.GetParameters(HoleConstants.holeWidthWall).FirstOrDefault();
                if (paramWidth != null) paramWidth.Set(LengthFinish);
                instance.GetParameters(HoleConstants.holeWidthPar).FirstOrDefault().Set(WidthHole);
                instance.GetParameters(HoleConstants.holeHeightPar).FirstOrDefault().Set(elevationDiff);
                instance.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM).Set(0);

                // Устанавливаем параметр зависит от уровня
                var elevFromLevel = (lowerLevelMark - level.Elevation);
                instance.GetParameters(HoleConstants.holeElevFromLevel).FirstOrDefault().Set(elevFromLevel);

                // The depth is the long side plus a fixed offset in internal units.
                instance.LookupParameter(HoleConstants.holeGlubinaPar).Set(LengthFinish + 0.6561679790026247);

                // The section marks of all merged holes are made distinct, sorted and
                // comma-joined, so "B", "A", "B" becomes "A,B".
                var razdList = ListForUnion.Select(x => x.holeInfoClass.markaRazdels).Distinct().ToList();
                razdList.Sort();
                string marka = String.Join(",", razdList);
                instance.LookupParameter(HoleConstants.holeMarkaRazdela).Set(marka);

                if (saveStory)
                {
                    // Storage records the merged holes on the new instance. It runs before the
                    // deletion below, while the old elements still exist.
                    SchemaForUnion.CreateSchemaForUnion(instance, ListForUnion);
                }

                // The old holes are deleted only after every value needed from them has been read.
                if (deleteOld) doc.Delete(ListForUnion.Select(x => x.holeInfoClass.hole.Id).ToList()); //Удяляем старые отверстия

                // Regeneration updates the new instance's geometry and parameters before
                // HoleInfoClass reads them.
                doc.Regenerate();

                Autodesk.Revit.DB.ExtensibleStorage.Schema infoSchemaHole = HelperHoles.GetInfoSchemaHole(instance);
                HoleInfoClass newHoleInfo = new HoleInfoClass(instance);
                // The returned wrapper describes the new instance, so the caller can test it
                // against further holes.
                HoleInfoForUnion newInfo = new HoleInfoForUnion(newHoleInfo, new SettingForUnionHole(0, 0, true));
                return newInfo;
            }
            else
            {
                return null;
            }
        }
        // Метод для объединения горизонтальных отверстий
        public static HoleInfoForUnion UnionListGorHoles(List<HoleInfoForUnion> ListForUnion, List<LevelInfoForSearchPoint> AllLevelsInfo, FamilySymbol PryamougHole1, bool deleteOld)
        {
            // Same pipeline as the vertical merge, except that the level and sill height come from
            // the highest mark. The vertical extent goes into the depth parameter, the long side
            // into the height parameter, and the merge history is always written.
            Document doc = ListForUnion[0].holeInfoClass.hole.Document;
            var pointsSolids = GetSolidPoints(ListForUnion.Select(x => x.solid).ToList(), doc);
            // Определяем нижний и верхний уровни для вертикальных отверстий
            double lowerLevelMark = pointsSolids.Min(x => x.Z);
            double upperLevelMark = pointsSolids.Max(x => x.Z);
            double elevationDiff = upperLevelMark - lowerLevelMark;

            // Получаем только горизонтальные коодинаты (X, Y) для проекции на уровень нижней грани
            var lowerPoints2D = pointsSolids.Select(x => new XYZ(x.X, x.Y, 0)).ToList();
            var uniquePoints = FilterUniqueXY(lowerPoints2D);

            var hull = GetConvexHull(uniquePoints);
            // If any hole's facing X component rounds to zero (|X| ≤ 0.5), the rectangle is
            // aligned to global X instead of being fitted at minimal area.
            if (ListForUnion.Where(x => Math.Round(x.holeInfoClass.hole.FacingOrientation.X) == 0 || Math.Round(x.holeInfoClass.hole.FacingOrientation.X) == 0).Count() > 0)
                uniquePoints = GetOrientedBoundingBox(hull, new XYZ(1, 0, 0));
            else uniquePoints = GetMinimalBoundingBox(hull);
            if (uniquePoints.Count == 4)
            {
                XYZ CenterPoint = new XYZ(uniquePoints.Average(p => p.X), uniquePoints.Average(p => p.Y), uniquePoints.Average(p => p.Z));

                var edges = new List<(XYZ Start, XYZ End)>
                {
                    (uniquePoints[0], uniquePoints[1]), // 0-1
                    (uniquePoints[0], uniquePoints[2]),// 0-2
                    (uniquePoints[0], uniquePoints[3]),// 0-3
                    (uniquePoints[1], uniquePoints[2]),// 1-2
                    (uniquePoints[1], uniquePoints[3]),// 1-3
                    (uniquePoints[2], uniquePoints[3]),// 2-3
                };
                var edgeDistances = edges.Select(p => new { Vector = (p.End - p.Start), Length = (p.End - p.Start).GetLength() }).ToList();

                // 2. Сортируем по убыванию длины
                var sortedEdges = edgeDistances.OrderByDescending(p => p.Length).ToList();
                var sortLength = sortedEdges.OrderByDescending(l => l.Length).ToList();
                var edgesRaznravl = sortedEdges.Skip(2).ToList();

                double LengthFinish = edgesRaznravl.Max(v => v.Length);
                double WidthHole = edgesRaznravl.Min(v => v.Length);
                XYZ vectorY = edgesRaznravl.First(v => Math.Abs(v.Length - LengthFinish) < 1e-6).Vector.Normalize();




                //См ссылку https://forums.autodesk.com/t5/revit-api-forum/rotation-of-a-family-instance-around-its-vertical-axis-based-on-its/td-p/13679227
                Level level = LevelInfoForSearchPoint.GetLevel(new XYZ(0, 0, upperLevelMark), AllLevelsInfo);
                Line zAxisLine = Line.CreateBound(CenterPoint, CenterPoint + new XYZ(0, 0, 1));
                ; // Создаем вертикальную ось Z
                FamilyInstance instance = doc.Create.NewFamilyInstance(CenterPoint, PryamougHole1, level, Autodesk.Revit.DB.Structure.StructuralType.NonStructural);
                double angleSpin = vectorY.AngleTo(XYZ.BasisY); // Вычисляем угол между направлением отверстия и вектором BasisY
                ElementTransformUtils.RotateElement(doc, instance.Id, zAxisLine, angleSpin); //Поворачиваем семейство отверстия вокруг точки вставки, используя угол, полученный выше
                                                                                             // Проверяем ориентацию отверстия после поворота и если отверстие развернуто на 180 градусов, то корректируем угол
                double angle = Math.Round(vectorY.AngleTo(instance.FacingOrientation) / Math.PI * 180, 2);
                if (angle == 0 || angle == 180)
                {
                }
                else
                {
                    ElementTransformUtils.RotateElement(doc, instance.Id, zAxisLine, -angleSpin * 2);//Дополнительный поворот на двойной угол для исправления ориентации
                }

                //Длину и ширину меняю местами, так как у горизонтального отверстия "Высота" оно же Длина и "Ширина" оно же Ширина, при этом у вертикального отверстия ширина - толщина стены, здесь же толщина отверстия

                var paramLength = instance.GetParameters(HoleConstants.holeGlubinaPar).FirstOrDefault();
                if (paramLength != null) paramLength.Set(elevationDiff);
                instance.GetParameters(HoleConstants.holeWidthPar).FirstOrDefault().Set(WidthHole);
                instance.GetParameters(HoleConstants.holeHeightPar).FirstOrDefault().Set(LengthFinish);
                // The sill sits at the top of the merged extent, measured from the level found for
                // that top mark.
                instance.get_Parameter(BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM).Set(upperLevelMark - level.Elevation);

                var razdList = ListForUnion.Select(x => x.holeInfoClass.markaRazdels).Distinct().ToList();
                razdList.Sort();
                string marka = String.Join(",", razdList);
                instance.LookupParameter(HoleConstants.holeMarkaRazdela).Set(marka);

               
                SchemaForUnion.CreateSchemaForUnion(instance, ListForUnion);
               

                // As in the vertical merge, deletion follows the schema and mark steps that read
                // the old holes.
                if (deleteOld) doc.Delete(ListForUnion.Select(x => x.holeInfoClass.hole.Id).ToList()); //Удяляем старые отверстия

                doc.Regenerate();

                Autodesk.Revit.DB.ExtensibleStorage.Schema infoSchemaHole = HelperHoles.GetInfoSchemaHole(instance);
                HoleInfoClass newHoleInfo = new HoleInfoClass(instance);
                HoleInfoForUnion newInfo = new HoleInfoForUnion(newHoleInfo, new SettingForUnionHole(0, 0, true));
                return newInfo;
            }
            else
            {
                return null;
            }
        }
        //Проверка пересичения хитбоксов
        public static bool AreSolidsIntersecting(Solid solid1, Solid solid2)
        {
            // Solids count as intersecting only if their Boolean intersection has positive volume.
            // Solids that just touch along faces give zero volume and return false.
            try
            {
                var intersection = BooleanOperationsUtils.ExecuteBooleanOperation(solid1, solid2, BooleanOperationsType.Intersect);
                return intersection != null && intersection.Volume > 1e-6; // Проверяем ненулевой объем
            }
            catch
            {
                // Any failure of the Boolean operation is treated as no intersection, so that pair
                // is not merged.
                return false;
            }
        }

        /// <summary>
        /// Both endpoints of every edge are added, so shared vertices repeat; FilterUniqueXY
        /// removes the repeats later. Curved edges contribute only their endpoints.
        /// </summary>
        public static List<XYZ> GetSolidPoints(List<Solid> solids, Document doc)
        {
            var points = new List<XYZ>();

            foreach (var solid in solids)
            {
                foreach (Edge edge in solid.Edges)
                {
                    var p1 = edge.AsCurve().GetEndPoint(0);
                    var p2 = edge.AsCurve().GetEndPoint(1);
                    // Добавляем концы ребра в список
                    points.Add(p1);
                    points.Add(p2);
                }
            }

            return points;
        }

        /// <summary>
        /// Z is ignored in the grouping, so (1,2,0) and (1,2,10) share a key, and the first point
        /// of each group is kept.
        /// </summary>
        public static List<XYZ> FilterUniqueXY(List<XYZ> points)
        {
            //Оставляем среди точек массива только уникальные точки по горизонтали
            var uniquePoints = points
                .GroupBy(p => new {
                    X = Math.Round(p.X * 304.8, 2),
                    Y = Math.Round(p.Y * 304.8, 2) // Округляем до сотых миллиметра
                })
                .Select(g => g.First()).ToList();

            return uniquePoints;
        }
        /// <summary>
        /// Builds the convex hull with Andrew's monotone chain. The result is counter-clockwise,
        /// with no repeated closing point.
        /// </summary>
        public static List<XYZ> GetConvexHull(List<XYZ> points)
        {
            // Реализация алгоритма Монотонная цепь
            points = points.OrderBy(p => p.X).ThenBy(p => p.Y).ToList();
            List<XYZ> hull = new List<XYZ>();

            // Нижний хрст
            foreach (var p in points)
            {
                // A cross value ≤ 0 means a clockwise turn or a collinear point, so the middle
                // point is popped. Only strict left turns stay in the lower chain.
                while (hull.Count >= 2 && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                    hull.RemoveAt(hull.Count - 1);
                hull.Add(p);
            }

            // Верхний хром
            int t = hull.Count + 1;
            for (int i = points.Count - 1; i >= 0; i--)
            {
                var p = points[i];
                while (hull.Count >= t && Cross(hull[hull.Count - 2], hull[hull.Count - 1], p) <= 0)
                    hull.RemoveAt(hull.Count - 1);
                hull.Add(p);
            }

            // The upper pass ends on the starting point again, so that duplicate is removed.
            hull.RemoveAt(hull.Count - 1);
            return hull;
        }
        /// <summary>
        /// Returns the z component of OA × OB, which is positive when o→a→b turns
        /// counter-clockwise. For o(0,0), a(1,0), b(1,1) it gives 1.
        /// </summary>
        public static double Cross(XYZ o, XYZ a, XYZ b) =>
            (a.X - o.X) * (b.Y - o.Y) - (a.Y - o.Y) * (b.X - o.X);

        //Ориентированный бокс
        public static List<XYZ> GetOrientedBoundingBox(List<XYZ> points, XYZ axisX)
        {
            // axisY is axisX turned 90° counter-clockwise. Points are projected onto both axes
            // relative to the first point, and the extents give the corners. The corner order is
            // min-min, max-min, max-max, min-max, so box[0]–box[1] runs along axisX. For axis
            // (1,0,0) and points (0,0), (2,0), (2,1), the corners are (0,0), (2,0), (2,1), (0,1).
            axisX = axisX.Normalize();
            XYZ axisY = new XYZ(-axisX.Y, axisX.X, 0);
            XYZ origin = points[0];
            var projected = points.Select(p => {
                var v = p - origin;
                return new XYZ(v.DotProduct(axisX), v.DotProduct(axisY), 0);
            }).ToList();

            double minX = projected.Min(p => p.X);
            double maxX = projected.Max(p => p.X);
            double minY = projected.Min(p => p.Y);
            double maxY = projected.Max(p => p.Y);

            List<XYZ> box = new List<XYZ> {
            origin + axisX * minX + axisY * minY,
            origin + axisX * maxX + axisY * minY,
            origin + axisX * maxX + axisY * maxY,
            origin + axisX * minX + axisY * maxY
        };
            return box;
        }
        /// <summary>
        /// Tries each hull edge direction as the box axis and keeps the smallest area. This relies
        /// on the known fact that a minimal-area enclosing rectangle has one side along a hull
        /// edge. With the strict comparison, the first box wins ties.
        /// </summary>
        public static List<XYZ> GetMinimalBoundingBox(List<XYZ> points)
        {
            if (points == null || points.Count < 3)
                throw new ArgumentException("Нужно минимум 3 точки");

            double minArea = double.MaxValue;
            List<XYZ> bestBox = null;

            int n = points.Count;
            for (int i = 0; i < n; i++)
            {
                XYZ p1 = points[i];
                XYZ p2 = points[(i + 1) % n];

                XYZ edge = p2 - p1;
                // Zero-length edges have no direction to normalize, so they are skipped.
                if (edge.GetLength() < 1e-6)
                    continue;

                XYZ axisX = new XYZ(edge.X, edge.Y, 0).Normalize();

                var box = GetOrientedBoundingBox(points, axisX);

                double width = box[0].DistanceTo(box[1]);
                double height = box[1].DistanceTo(box[2]);
                double area = width * height;

                if (area < minArea)
                {
                    minArea = area;
                    bestBox = box;
                }
            }

            return bestBox; // Возвращает 4 угловые точки прямоугольника
        }
        /// <summary>
        /// Draws the points as a closed polygon, with the last point joined back to the first.
        /// Fewer than three points draw nothing.
        /// </summary>
        public static void CreateClosedModelLines(List<XYZ> points, Document doc)
        {
            if (points == null || points.Count < 3) return;

            for (int i = 0; i < points.Count; i++)
            {
                XYZ start = points[i];
                XYZ end = (i == points.Count - 1) ? points[0] : points[i + 1];

                // Создаем линию
                Line line = Line.CreateBound(start, end);

                // Создаем DirectShape
                HoleInfoForUnion.DrawLine(doc, line);
            }

        }
    }
}
