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
    /// Поворот выбираемых элементов относительно выбираемой трубы: лицевая сторона элемента
    /// разворачивается вокруг вертикали через точку вставки вдоль трубы (в плане)
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class RorateElemByPipe : IExternalCommand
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
                pluginname = "4.Инженерка: Поворот элементов"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            MEPCurve pipe;
            List<Element> elems;
            try
            {
                pipe = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, new CommunSelectionFilter(), TR.GT("Выберите трубу"))) as MEPCurve;
                elems = uidoc.Selection.PickObjects(ObjectType.Element, TR.GT("Выберите элементы для поворота")).Select(x => doc.GetElement(x)).ToList();
            }
            catch
            {
                return Result.Cancelled;
            }
            if (!((pipe?.Location as LocationCurve)?.Curve is Line line)) return Result.Cancelled;
            int count;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Поворот элементов")))
            {
                t.Start();
                count = Rotate(doc, line, elems);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Повернуто элементов: ") + count + TR.GT(" из ") + elems.Count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Угол до ближайшего из двух направлений трубы, чтобы элемент не переворачивался; не поворачиваемые пропускаются
        /// </summary>
        public static int Rotate(Document doc, Line line, List<Element> elems)
        {
            XYZ dir = new XYZ(line.Direction.X, line.Direction.Y, 0);
            if (dir.IsZeroLength()) return 0;
            dir = dir.Normalize();
            int count = 0;
            foreach (FamilyInstance fi in elems.OfType<FamilyInstance>())
            {
                if (!(fi.Location is LocationPoint lp)) continue;
                XYZ facing = new XYZ(fi.FacingOrientation.X, fi.FacingOrientation.Y, 0);
                if (facing.IsZeroLength()) continue;
                double angle = facing.Normalize().AngleOnPlaneTo(dir, XYZ.BasisZ);
                if (angle > Math.PI / 2) angle -= Math.PI;
                if (angle > Math.PI / 2) angle -= Math.PI;
                if (Math.Abs(angle) < 1e-9) { count++; continue; }
                try
                {
                    ElementTransformUtils.RotateElement(doc, fi.Id, Line.CreateBound(lp.Point, lp.Point + XYZ.BasisZ), angle);
                    count++;
                }
                catch { }
            }
            return count;
        }
    }
}
