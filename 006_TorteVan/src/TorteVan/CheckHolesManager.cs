using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Проверка проходок: ищет точки, где трубы, воздуховоды и лотки связанных моделей пересекают стены и перекрытия
    /// связанных моделей и где нет отверстия, и показывает их в окне SelectPointsManager для расстановки отверстий
    /// </summary>
    public class CheckHolesManager
    {
        public List<PointInfoForHole> ListPoints { get; set; }

        public CheckHolesManager(UIApplication uiapp, RequestHandlerHoles handler, ExternalEvent exEvent)
        {
            Document doc = uiapp.ActiveUIDocument.Document;
            ListPoints = FindPoints(doc);
            if (ListPoints.Count == 0)
            {
                MessageBox.Show(TR.GT("Проходок без отверстий не найдено"), TR.GT("Сообщение"));
                return;
            }
            new SelectPointsManager(uiapp, handler, exEvent, ListPoints);
        }

        /// <summary>
        /// Точки пересечения оси коммуникации с конструкцией (середина участка внутри тела), кроме точек внутри
        /// существующих отверстий
        /// </summary>
        public static List<PointInfoForHole> FindPoints(Document doc)
        {
            List<PointInfoForHole> points = new List<PointInfoForHole>();
            List<RevitLinkInstance> links = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>()
                .Where(x => x.GetLinkDocument() != null).ToList();
            List<CommunInfoForHole> communs = new List<CommunInfoForHole>();
            List<LinkedElementData> constrs = new List<LinkedElementData>();
            Options opt = new Options();
            foreach (RevitLinkInstance rli in links)
            {
                Document linkDoc = rli.GetLinkDocument();
                Transform tr = rli.GetTotalTransform();
                communs.AddRange(new FilteredElementCollector(linkDoc).WherePasses(new ElementMulticategoryFilter(HoleConstants.ListCatsCommun))
                    .WhereElementIsNotElementType().OfType<MEPCurve>().Select(x => new CommunInfoForHole(x, linkDoc, rli)).Where(x => x.line != null));
                foreach (Element el in new FilteredElementCollector(linkDoc).WherePasses(new ElementMulticategoryFilter(new List<BuiltInCategory> { BuiltInCategory.OST_Walls, BuiltInCategory.OST_Floors }))
                    .WhereElementIsNotElementType())
                {
                    LinkedElementData data = new LinkedElementData { Element = el, Transform = tr, docEl = linkDoc, rli = rli, category = el.Category.Name, name = el.Name };
                    data.ListSolids = el.get_Geometry(opt).OfType<Solid>().Where(x => x.Volume > 0).Select(x => SolidUtils.CreateTransformed(x, tr)).ToList();
                    if (el is Wall wall)
                    {
                        data.widthConstr = wall.Width;
                        data.direction = tr.OfVector(((wall.Location as LocationCurve).Curve as Line).Direction);
                    }
                    else
                        data.widthConstr = el.get_Parameter(BuiltInParameter.FLOOR_ATTR_THICKNESS_PARAM)?.AsDouble() ?? 0;
                    constrs.Add(data);
                }
            }
            List<HoleInfoClass> holes = HelperHoles.GetAllHoleInfoClass(doc);
            foreach (CommunInfoForHole commun in communs)
                foreach (LinkedElementData constr in constrs)
                    foreach (Solid solid in constr.ListSolids)
                    {
                        SolidCurveIntersection sci = solid.IntersectWithCurve(commun.line, new SolidCurveIntersectionOptions());
                        if (sci.SegmentCount == 0) continue;
                        Curve seg = sci.GetCurveSegment(0);
                        XYZ point = (seg.GetEndPoint(0) + seg.GetEndPoint(1)) / 2;
                        if (holes.Any(x => InHole(x, point))) continue;
                        points.Add(new PointInfoForHole(point, constr, commun));
                    }
            return points;
        }

        /// <summary>
        /// Точка внутри габарита отверстия
        /// </summary>
        private static bool InHole(HoleInfoClass hole, XYZ point)
        {
            BoundingBoxXYZ bb = hole.hole.get_BoundingBox(null);
            if (bb == null) return false;
            return point.X >= bb.Min.X && point.X <= bb.Max.X && point.Y >= bb.Min.Y && point.Y <= bb.Max.Y && point.Z >= bb.Min.Z && point.Z <= bb.Max.Z;
        }
    }
}
