using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Линия обрыва: по двум точкам на виде - линии детализации с изломом посередине (ГОСТ: 4 мм длина, 8 мм высота излома на бумаге)
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class LineHatch : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            Document doc = uidoc.Document;
            string name = "LannoVo";
            int lic = Torrefen.LicWorker.IsLicValid(name);
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN fa = new Torrefen.FActivateN(name);
                fa.ShowDialog();
                fa.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: СПДС.Линия обрыва";
            ElriBex.DBStat.SaveStatPlugin(sp);

            int error = 0;
            HelpWelding.PreparePlane(doc, ref error);
            if (error == 1) return Result.Succeeded;
            PointInfoWelding pointInfo = null;
            HelpWelding.GetPointInfoWelding(ref pointInfo, false, false, ref error, true, uidoc, doc);
            if (error == 1) return Result.Succeeded;

            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Создание линии обрыва"));
                foreach (Line line in GetBreakLines(pointInfo.P1, pointInfo.P2, doc.ActiveView.ViewDirection, doc.ActiveView.Scale))
                    doc.Create.NewDetailCurve(doc.ActiveView, line);
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Отрезки линии обрыва от p1 до p2 в плоскости вида: прямая, излом в середине (вверх и вниз), прямая.
        /// Линия короче излома - один отрезок
        /// </summary>
        public static List<Line> GetBreakLines(XYZ p1, XYZ p2, XYZ viewDirection, int scale)
        {
            double half = 2d / 304.8 * scale, height = 4d / 304.8 * scale;
            if (p1.DistanceTo(p2) <= 2 * half) return new List<Line> { Line.CreateBound(p1, p2) };
            XYZ dir = (p2 - p1).Normalize();
            XYZ normal = viewDirection.CrossProduct(dir).Normalize();
            XYZ mid = (p1 + p2) / 2;
            List<XYZ> points = new List<XYZ> { p1, mid - dir * half, mid - dir * (half / 2) + normal * height, mid + dir * (half / 2) - normal * height, mid + dir * half, p2 };
            return Enumerable.Range(0, points.Count - 1).Select(i => Line.CreateBound(points[i], points[i + 1])).ToList();
        }
    }
}
