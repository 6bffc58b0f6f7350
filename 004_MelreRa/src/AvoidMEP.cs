using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace MelreRa
{
    /// <summary>
    /// Обход одних коммуникаций по другим: участок выбранной коммуникации над (под, сбоку от) другой
    /// поднимается на смещение с наклонными участками под заданным углом.
    /// Геометрические помощники используют также подвесы (CmdSuspension)
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class AvoidMEP : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;

            string progname = "MelreRa";
            int rr = Torrefen.LicWorker.IsLicValid(progname);
            if (Math.Abs(rr) != 1 && rr != 2 && rr != 3)
            {
                Torrefen.FActivateN newForm = new Torrefen.FActivateN(progname);
                newForm.ShowDialog();
                newForm.Dispose();
                return Result.Failed;
            }

            var stat = new ElriBex.StatPlugin()
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "4.Инженерка: Обход коммуникаций"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            MEPCurve curve, obstacle;
            try
            {
                curve = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, new CommunSelectionFilter(), TR.GT("Выберите коммуникацию для обхода"))) as MEPCurve;
                obstacle = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, new CommunSelectionFilter(), TR.GT("Выберите коммуникацию, которую нужно обойти"))) as MEPCurve;
            }
            catch
            {
                return Result.Cancelled;
            }
            if (curve == null || obstacle == null) return Result.Cancelled;

            FrmAvoidMEP f1 = new FrmAvoidMEP();
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            string error = "";
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Обход коммуникаций")))
            {
                t.Start();
                List<MEPCurve> result = Detour(doc, curve, obstacle, f1.rbtVert.Checked, f1.rbtTop.Checked, f1.rbtLeft.Checked,
                    SleevesParamInfo.ToDouble(f1.txtZ.Text) / 304.8, SleevesParamInfo.ToDouble(f1.txtX.Text) / 304.8,
                    SleevesParamInfo.ToDouble(f1.txtY.Text) / 304.8, SleevesParamInfo.ToDouble(f1.txt3.Text), ref error);
                if (result == null)
                {
                    MessageBox.Show(error);
                    return Result.Cancelled;
                }
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Участок над препятствием: полуширина препятствия + смещение X по обе стороны от пересечения в плане,
        /// сдвиг на Z (вертикально) или на Y (в сторону), наклонные участки под углом angle градусов.
        /// Возвращает участки от начала к концу (первый - исходная коммуникация) или null с текстом ошибки
        /// </summary>
        public static List<MEPCurve> Detour(Document doc, MEPCurve curve, MEPCurve obstacle, bool vert, bool up, bool left,
            double dz, double dx, double dy, double angle, ref string error)
        {
            Line line = (curve.Location as LocationCurve)?.Curve as Line;
            Line lineObstacle = (obstacle.Location as LocationCurve)?.Curve as Line;
            if (line == null || lineObstacle == null)
            {
                error = TR.GT("Коммуникации должны быть прямыми");
                return null;
            }
            XYZ cross = FindIntersectionPoint(new AvoidMEP().getZeroLine(curve, false, null), new AvoidMEP().getZeroLine(obstacle, false, null));
            if (cross == null)
            {
                error = TR.GT("Коммуникации не пересекаются в плане");
                return null;
            }
            XYZ p0 = line.GetEndPoint(0), p1 = line.GetEndPoint(1), d = line.Direction.Normalize();
            XYZ c = line.Project(new XYZ(cross.X, cross.Y, (p0.Z + p1.Z) / 2)).XYZPoint;
            XYZ shift = vert ? new XYZ(0, 0, up ? dz : -dz) : XYZ.BasisZ.CrossProduct(d).Normalize() * (left ? dy : -dy);
            double half = new AvoidMEP().getShirinaCommun(obstacle) / 2 + dx;
            double run = angle > 0 && angle < 90 ? shift.GetLength() / Math.Tan(angle * Math.PI / 180) : 0;
            XYZ a = c - d * half, b = c + d * half, a0 = a - d * run, b0 = b + d * run;
            if ((a0 - p0).DotProduct(d) <= 0 || (p1 - b0).DotProduct(d) <= 0 || shift.GetLength() <= 0)
            {
                error = TR.GT("Недостаточная длина коммуникации для обхода");
                return null;
            }
            List<XYZ> points = new List<XYZ> { p0, a0, a + shift, b + shift, b0, p1 };
            List<MEPCurve> result = new List<MEPCurve> { curve };
            ((LocationCurve)curve.Location).Curve = Line.CreateBound(p0, a0);
            for (int i = 1; i < points.Count - 1; i++)
            {
                MEPCurve part = doc.GetElement(ElementTransformUtils.CopyElement(doc, curve.Id, XYZ.Zero).First()) as MEPCurve;
                ((LocationCurve)part.Location).Curve = Line.CreateBound(points[i], points[i + 1]);
                result.Add(part);
            }
            //отводы между участками, где их даёт настройка трассировки
            for (int i = 0; i + 1 < result.Count; i++)
            {
                try
                {
                    Connector c1 = Nearest(result[i], points[i + 1]), c2 = Nearest(result[i + 1], points[i + 1]);
                    if (c1 != null && c2 != null) doc.Create.NewElbowFitting(c1, c2);
                }
                catch { }
            }
            return result;
        }

        static Connector Nearest(MEPCurve c, XYZ point)
        {
            return c.ConnectorManager.Connectors.Cast<Connector>().OrderBy(x => x.Origin.DistanceTo(point)).FirstOrDefault();
        }

        /// <summary>
        /// Ось коммуникации на отметке 0 (для связанной модели - в координатах текущей)
        /// </summary>
        public Line getZeroLine(Element el, bool isLink, RevitLinkInstance rli)
        {
            Curve curve = (el.Location as LocationCurve).Curve;
            if (isLink && rli != null) curve = curve.CreateTransformed(rli.GetTotalTransform());
            XYZ s = curve.GetEndPoint(0), e = curve.GetEndPoint(1);
            return Line.CreateBound(new XYZ(s.X, s.Y, 0), new XYZ(e.X, e.Y, 0));
        }

        /// <summary>
        /// Ширина коммуникации: диаметр круглой, иначе ширина
        /// </summary>
        public double getShirinaCommun(Element el)
        {
            MEPCurve c = el as MEPCurve;
            if (c == null) return 0;
            return c.Diameter > 0 ? c.Diameter : c.Width;
        }

        /// <summary>
        /// Две крайние из параллельных линий (кромок коммуникаций): с наименьшим и наибольшим смещением
        /// поперёк направления первой оси
        /// </summary>
        public List<Line> getKrainieLines(List<Curve> lines, List<Curve> linesIntersect)
        {
            List<Line> ls = lines.OfType<Line>().ToList();
            if (ls.Count < 2 || linesIntersect.Count == 0) return new List<Line>();
            XYZ d = ((Line)linesIntersect[0]).Direction;
            XYZ n = new XYZ(-d.Y, d.X, 0).Normalize();
            Func<Line, double> side = l => ((l.GetEndPoint(0) + l.GetEndPoint(1)) / 2).DotProduct(n);
            List<Line> sorted = ls.OrderBy(side).ToList();
            return new List<Line> { sorted.First(), sorted.Last() };
        }

        /// <summary>
        /// Точка пересечения неограниченных прямых в плане (на отметке первой), null для параллельных
        /// </summary>
        public static XYZ FindIntersectionPoint(Line line1, Line line2)
        {
            XYZ p = line1.GetEndPoint(0), r = line1.Direction, q = line2.GetEndPoint(0), s = line2.Direction;
            double den = r.X * s.Y - r.Y * s.X;
            if (Math.Abs(den) < 1e-9) return null;
            double t = ((q.X - p.X) * s.Y - (q.Y - p.Y) * s.X) / den;
            return new XYZ(p.X + r.X * t, p.Y + r.Y * t, p.Z);
        }
    }
}
