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
    /// Групповая прокладка выбранных труб: ближний к указанной точке конец каждой коммуникации
    /// продлевается (или укорачивается) до плоскости через точку поперек коммуникации
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class LengthenCommun : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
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
                pluginname = "4.Инженерка: Групповая трассировка"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            //выбранные коммуникации, иначе - выбор
            List<MEPCurve> curves = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).OfType<MEPCurve>().ToList();
            XYZ point;
            try
            {
                if (curves.Count == 0)
                    curves = uidoc.Selection.PickObjects(ObjectType.Element, new CommunSelectionFilter(), TR.GT("Выберите коммуникации")).Select(x => doc.GetElement(x)).OfType<MEPCurve>().ToList();
                point = uidoc.Selection.PickPoint(TR.GT("Укажите точку, до которой продлить коммуникации"));
            }
            catch
            {
                return Result.Cancelled;
            }
            int count;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Групповая трассировка")))
            {
                t.Start();
                count = Lengthen(curves, point);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Изменено коммуникаций: ") + count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Для каждой прямой коммуникации: новый конец - проекция точки на ее ось (длина не меньше 1 мм)
        /// </summary>
        public static int Lengthen(List<MEPCurve> curves, XYZ point)
        {
            int count = 0;
            foreach (MEPCurve c in curves)
            {
                if (!(c.Location is LocationCurve lc) || !(lc.Curve is Line line)) continue;
                XYZ p0 = line.GetEndPoint(0), p1 = line.GetEndPoint(1), d = line.Direction;
                bool moveEnd = point.DistanceTo(p1) <= point.DistanceTo(p0);
                XYZ fixedEnd = moveEnd ? p0 : p1;
                XYZ newEnd = p0 + d * (point - p0).DotProduct(d);
                if (newEnd.DistanceTo(fixedEnd) < 1 / 304.8) continue;
                lc.Curve = moveEnd ? Line.CreateBound(p0, newEnd) : Line.CreateBound(newEnd, p1);
                count++;
            }
            return count;
        }
    }
}
