/*
 * Collects geometry and size data for pipes, ducts and cable trays taken from a linked Revit
 * model, in host-model coordinates, and gathers geometry helpers for linked elements such as
 * curtain walls. The CommunInfoForHole constructor maps the curve's location line through the link
 * instance's total transform and extends it. It flags near-vertical runs, reads width and height
 * by element type and duct shape, builds a display label, and transforms the curve's solid.
 * CreateBigSolid later enlarges that stored solid, so it depends on the constructor having found
 * one. PointInfoForHole bundles a point with one LinkedElementData and one CommunInfoForHole.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using BoundingBoxXYZ = Autodesk.Revit.DB.BoundingBoxXYZ;

namespace TorteVan
{
    /// <summary>
    /// Snapshot of one MEP curve from a linked document; all geometry fields are in host
    /// coordinates after the constructor runs.
    /// </summary>
    public class CommunInfoForHole
    {
        public MEPCurve mepCurve {get;set;}
        public Line line {get;set;}

        public ElementId elId { get; set; }
        public double width { get; set; }
        public double height { get;set;}
        public CommunType communType { get; set; }
        public string communName { get; set; }
        public string name { get; set; }
        public string size { get; set; }
        public Solid solid { get; set; }
        /// <summary>
        /// The located line stretched by 5000 mm past each end; null if the location could not be
        /// read.
        /// </summary>
        public Line bigLine { get; set; }
        /// <summary>
        /// True when the line lies within 5 degrees of the Z axis, in either direction.
        /// </summary>
        public bool isVertical { get; set; }
        public Transform transform { get; set; }
        public RevitLinkInstance rli { get; set; }
        public Document docEl { get; set; }

        /// <summary>
        /// rli must not be null, because its transform is read before any guarded step. Each later
        /// block is wrapped separately, so one failure leaves only its own fields at their
        /// defaults.
        /// </summary>
        public CommunInfoForHole(MEPCurve mEPCurve, Document docEl, RevitLinkInstance rli)
        {
            this.isVertical = false;
            this.mepCurve = mEPCurve;
            this.elId = mEPCurve.Id;
            this.transform = rli.GetTotalTransform();
            this.rli = rli;
            this.docEl = docEl;

            // Any failure here, such as a location that is not a LocationCurve, is swallowed and
            // leaves line and bigLine null and isVertical false.
            try
            {
                this.line = ((LocationCurve)mEPCurve.Location).Curve as Line;
                XYZ p0 = this.line.GetEndPoint(0);
                XYZ p1 = this.line.GetEndPoint(1);

                p0 = transform.OfPoint(p0);
                p1 = transform.OfPoint(p1);

                // Rebuilt from the transformed end points, so line now sits in host coordinates
                // rather than link coordinates.
                line = Line.CreateBound(p0, p1);

                XYZ direction = this.line.Direction.Normalize();
                // Revit internal units are feet, so 5000 / 304.8 is about 16.4 ft, added along the
                // direction at each end.
                this.bigLine = Line.CreateBound(this.line.GetEndPoint(0) - direction * 5000 / 304.8, this.line.GetEndPoint(1) + direction * 5000 / 304.8);
                XYZ verticalDirection = new XYZ(0, 0, 1);
                XYZ v2 = this.line.Direction.Normalize();
                double cosinus = v2.DotProduct(verticalDirection);
                // The angle between the run and +Z. A downward run gives 180 degrees, which the
                // next step folds to 0, so flow direction does not matter.
                double cosinusInRadian = Math.Acos(cosinus);
                double cosinusInDegree = cosinusInRadian * (180 / Math.PI);
                if (cosinusInDegree > 90) { cosinusInDegree = 180 - cosinusInDegree; }

                // For example, a run tilted 3 degrees off vertical counts as vertical, while one
                // tilted 10 degrees does not.
                if (cosinusInDegree <= 5)
                {
                    this.isVertical = true;
                }
               
            }
            catch
            {
            }

            // Sizes are in internal feet. A curve that is none of these three types, or a duct of
            // another shape, keeps width and height at 0.
            if (mEPCurve is Pipe)
            {
                this.width = mepCurve.get_Parameter(BuiltInParameter.RBS_PIPE_OUTER_DIAMETER).AsDouble();
                this.height = this.width;
            }
            if (mEPCurve is Duct)
            {
                Duct duct = (Duct)mEPCurve;

                if (duct.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Round)
                {
                    this.width = mepCurve.get_Parameter(BuiltInParameter.RBS_CURVE_DIAMETER_PARAM).AsDouble();
                    this.height = this.width;
                }
                if (duct.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Rectangular)
                {
                    this.width = mepCurve.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble();
                    this.height = mepCurve.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                }
                if (duct.DuctType.Shape == Autodesk.Revit.DB.ConnectorProfileType.Oval)
                {
                    this.width = mepCurve.get_Parameter(BuiltInParameter.RBS_CURVE_WIDTH_PARAM).AsDouble();
                    this.height = mepCurve.get_Parameter(BuiltInParameter.RBS_CURVE_HEIGHT_PARAM).AsDouble();
                }
            }
            if (mEPCurve is CableTray)
            {
                this.width = mepCurve.get_Parameter(BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM).AsDouble();
                this.height = mepCurve.get_Parameter(BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM).AsDouble();
            }

            // If the size parameter is missing or empty, the exception is swallowed and size stays
            // null. communName is then set only for the matched type.
            try
            {
                if (mEPCurve is Pipe)
                {
                    communType = CommunType.pipe;
                    communName = "Труба";
                }
                if (mEPCurve is Duct)
                {
                    communType = CommunType.duct;
                    communName = "Воздуховод";
                }
                if (mEPCurve is CableTray)
                {
                    communType = CommunType.tray;
                    communName = "Кабельный лоток";
                }

                size = mEPCurve.get_Parameter(BuiltInParameter.RBS_CALCULATED_SIZE).AsString();
                // Strips the millimetre unit text so that only the numeric size remains for the
                // label.
                size = size.Replace("мм", "");
            }
            catch (Exception)
            {
            }
            try
            {
                Options e = new Options() { ComputeReferences = true };
                GeometryElement geometryElement = mEPCurve.get_Geometry(e);
                // Every non-empty solid overwrites the previous one, so the last positive-volume
                // solid in the geometry is the one kept.
                foreach (GeometryObject geometryObject in geometryElement)
                {
                    Solid solidxx = geometryObject as Solid;

                    if (solidxx == null || solidxx.Volume == 0)
                    {
                        continue;
                    }
                    else
                    {
                        this.solid = solidxx;
                        // Moves the stored solid into host coordinates with the same link
                        // transform used for the line.
                        this.solid = SolidUtils.CreateTransformed(this.solid, transform);
                    }
                }
            }
            catch
            {
            }
            try
            {
                // The type name is read from the curve's own document, which is the linked one.
                // For an unmatched curve type, communName is null and the label starts with a
                // space.
                var typeId = mEPCurve.Document.GetElement(mEPCurve.GetTypeId()).Name;
                name = $"{communName} {typeId} {size}";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Grows the solid by at least offset on every side of its axis-aligned box, scaling it
        /// evenly by the largest per-axis factor about the box centre, so the centre does not move.
        /// For a 1 ft box and offset 0.1, the scale is 1.2.
        /// </summary>
        public Solid CreateBigSolid(MEPCurve mEPCurve , double offset)
        {
            // Requires the constructor to have stored a solid, otherwise this throws.
            var bb = solid.GetBoundingBox();
            XYZ center = (bb.Min + bb.Max) / 2;

            double deltaX = bb.Max.X - bb.Min.X;
            double deltaY = bb.Max.Y - bb.Min.Y;
            double deltaZ = bb.Max.Z - bb.Min.Z;

            double scaleX = (deltaX + 2 * offset) / deltaX;
            double scaleY = (deltaY + 2 * offset) / deltaY;
            double scaleZ = (deltaZ + 2 * offset) / deltaZ;

            Transform move = Transform.CreateTranslation(-center);

            Transform scale = Transform.Identity;

            // For example, a 2 × 1 × 0.5 ft box with offset 0.1 gives factors 1.1, 1.2 and 1.4. It
            // scales by 1.4, so the long axis grows by 0.8 ft, well beyond the offset.
            double uniformScale = Math.Max(scaleX, Math.Max(scaleY, scaleZ));
            scale.BasisX = new XYZ(uniformScale, 0, 0);
            scale.BasisY = new XYZ(0, uniformScale, 0);
            scale.BasisZ = new XYZ(0, 0, uniformScale);

            Transform moveBack = Transform.CreateTranslation(center);

            // The right-hand transform applies first: shift the centre to the origin, scale, then
            // shift back.
            Transform transform = moveBack.Multiply(scale).Multiply(move);

            Solid newSolid = SolidUtils.CreateTransformed(this.solid, transform);

            return newSolid;
        }

    }

    /// <summary>
    /// Carrier for a linked host element, its link transform and document, and derived data such as
    /// its width, direction, solids and wall line.
    /// </summary>
    public class LinkedElementData
    {
        public Element Element { get; set; }
        public Transform Transform { get; set; }
        public Document docEl { get; set; }
        public RevitLinkInstance rli { get; set; }
        public double widthConstr { get; set; }
        public XYZ direction { get; set; }
        public string category { get; set; }
        public string name { get; set; }
        public List<Solid> ListSolids { get; set; }
        public string constrTypeName {  get; set; }
        public Line lineWall {  get; set; }
        public bool roundWall {  get; set; }
        /// <summary>
        /// Returns the union of every positive-volume solid in the curtain wall's panels, or null
        /// when there are none. No link transform is applied to the result.
        /// </summary>
        public Solid GetCurtainWallAlignedBoundingBox(Wall curtainWall)
        {
            Document doc = curtainWall.Document;
            Options opt = new Options { ComputeReferences = false, IncludeNonVisibleObjects = false };
            CurtainGrid grid = curtainWall.CurtainGrid;

            List<Solid> allSolids = new List<Solid>();

            // Solids can come either directly or nested inside a family instance, so both sources
            // are checked.
            foreach (ElementId id in grid.GetPanelIds())
            {
                Element panel = doc.GetElement(id);
                GeometryElement geo = panel.get_Geometry(opt);
                foreach (GeometryObject obj in geo)
                {
                    Solid solid = obj as Solid;
                    if (solid != null && solid.Volume > 0)
                        allSolids.Add(solid);

                    if (obj is GeometryInstance)
                    {
                        GeometryInstance gi = obj as GeometryInstance;
                        foreach (GeometryObject instObj in gi.GetInstanceGeometry())
                        {
                            Solid instSolid = instObj as Solid;
                            if (instSolid != null && instSolid.Volume > 0)
                                allSolids.Add(instSolid);
                        }
                    }
                }
            }
            if (allSolids.Count == 0) return null;

            Solid unionSolid = null;
            if (allSolids.Count == 1)
                unionSolid = allSolids[0];
            else
            {
                // The union is folded pairwise: the first two solids, then each further solid
                // added to the running result.
                unionSolid = BooleanOperationsUtils.ExecuteBooleanOperation(allSolids[0], allSolids[1], BooleanOperationsType.Union);
                for (int i = 2; i < allSolids.Count; i++)
                    unionSolid = BooleanOperationsUtils.ExecuteBooleanOperation(unionSolid, allSolids[i], BooleanOperationsType.Union);
            }
            return unionSolid;
        }

        /// <summary>
        /// Projects all panel and mullion geometry onto the XY plane and measures an axis-aligned
        /// box there, not one aligned to the wall. It returns zeros and the origin when nothing is
        /// found.
        /// </summary>
        public static (double width, double depth, XYZ center) GetPlanBoundingBox(Wall curtainWall)
        {
            Document doc = curtainWall.Document;
            CurtainGrid grid = curtainWall.CurtainGrid;
            var opt = new Options { ComputeReferences = false, IncludeNonVisibleObjects = false };
            List<XYZ> pts = new List<XYZ>();

            // Собираем panels
            foreach (ElementId id in grid.GetPanelIds())
            {
                var el = doc.GetElement(id);
                var geo = el.get_Geometry(opt);
                foreach (var obj in geo)
                {
                    // A direct Solid is taken as is. From an instance, only its first
                    // positive-volume solid is used.
                    var solid = obj as Solid ?? (obj as GeometryInstance)?.GetInstanceGeometry()?.OfType<Solid>().FirstOrDefault(s => s.Volume > 0);
                    if (solid == null) continue;
                    foreach (Face face in solid.Faces)
                    {
                        // Triangulated face vertices stand in for the true outline, and each is
                        // flattened to Z = 0.
                        Mesh mesh = face.Triangulate();
                        foreach (XYZ v in mesh.Vertices)
                            pts.Add(new XYZ(v.X, v.Y, 0));
                    }
                }
            }
            // Собираем mullions
            foreach (ElementId id in grid.GetMullionIds())
            {
                var el = doc.GetElement(id);
                var geo = el.get_Geometry(opt);
                foreach (var obj in geo)
                {
                    var solid = obj as Solid ?? (obj as GeometryInstance)?.GetInstanceGeometry()?.OfType<Solid>().FirstOrDefault(s => s.Volume > 0);
                    if (solid == null) continue;
                    foreach (Face face in solid.Faces)
                    {
                        Mesh mesh = face.Triangulate();
                        foreach (XYZ v in mesh.Vertices)
                            pts.Add(new XYZ(v.X, v.Y, 0));
                    }
                }
            }

            // Если ни одной точки — значит стена не имеет видимой геометрии
            if (!pts.Any())
                return (0, 0, XYZ.Zero);

            // Рассчитываем bounding box по осям X и Y
            double minX = pts.Min(p => p.X), maxX = pts.Max(p => p.X);
            // For example, points with X from 1 to 5 and Y from 2 to 2.5 give width 4, depth 0.5
            // and centre (3, 2.25, 0).
            double minY = pts.Min(p => p.Y), maxY = pts.Max(p => p.Y);

            double width = maxX - minX;
            double depth = maxY - minY;

            XYZ center = new XYZ((minX + maxX) / 2, (minY + maxY) / 2, 0);
            return (width, depth, center);
        }

        /// <summary>
        /// Shifts the line sideways in plan until the target point lies on it or on its extension,
        /// keeping the length and Z. It expects a non-vertical line, since a vertical direction has
        /// a zero cross product with Z.
        /// </summary>
        public static Line OffsetLineToPoint(Line originalLine, XYZ targetPoint)
        {
            // Получаем направление линии
            XYZ direction = (originalLine.GetEndPoint(1) - originalLine.GetEndPoint(0)).Normalize();
            XYZ delta = targetPoint - originalLine.GetEndPoint(0);

            // Вычисляем перпендикуляр в плоскости XY
            XYZ normal = direction.CrossProduct(XYZ.BasisZ).Normalize();

            // Вычисляем смещение вдоль нормали от начальной точки линии до целевой
            double distance = delta.DotProduct(normal);

            // Рассчитываем новые границы
            XYZ newStart = originalLine.GetEndPoint(0) + normal * distance;
            // For example, a line from (0,0,0) to (10,0,0) with target (3,2,5) has normal (0,-1,0)
            // and distance -2. It becomes the line from (0,2,0) to (10,2,0).
            XYZ newEnd = originalLine.GetEndPoint(1) + normal * distance;

            return Line.CreateBound(newStart, newEnd);

        }
    }


    /// <summary>
    /// Links one point to the linked element and the MEP curve it relates to. The constructor only
    /// stores the three references as given.
    /// </summary>
    public class PointInfoForHole
    {
        public XYZ point {  get; set; }
        public LinkedElementData linkedElementData { get; set; }
        public CommunInfoForHole communInfoForHole {get;set;}

        public PointInfoForHole(XYZ point, LinkedElementData linkedElementData, CommunInfoForHole communInfoForHole)
        {
            this.point = point;
            this.linkedElementData = linkedElementData;
            this.communInfoForHole = communInfoForHole;
        }
    }
}
