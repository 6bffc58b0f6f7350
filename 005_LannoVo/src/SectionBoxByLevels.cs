using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Подрезка 3D вида по выбранным уровням: границы 3D вида по высоте - от нижнего до верхнего уровня со смещениями (мм)
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class SectionBoxByLevels : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            Document doc = uidoc.Document;
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Обрезка по уровням" });

            if (!(doc.ActiveView is View3D view))
            {
                MessageBox.Show(TR.GT("Откройте 3D вид"), TR.GT("Сообщение"));
                return Result.Succeeded;
            }
            List<Level> levels = new FilteredElementCollector(doc).OfClass(typeof(Level)).Cast<Level>().OrderBy(x => x.ProjectElevation).ToList();
            FrmSectionBoxByLevels f1 = new FrmSectionBoxByLevels(levels.Select(x => x.Name).ToList(), view.Name);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            Level bottom = levels.FirstOrDefault(x => x.Name == f1.cbxBottomLevel.Text);
            Level top = levels.FirstOrDefault(x => x.Name == f1.cbxTopLevel.Text);
            if (bottom == null || top == null)
            {
                MessageBox.Show(TR.GT("Выберите уровни"), TR.GT("Сообщение"));
                return Result.Cancelled;
            }
            double.TryParse(f1.tbxBottomValue.Text, out double bottomValue);
            double.TryParse(f1.tbxTopValue.Text, out double topValue);
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Обрезка по уровням"));
                view.SetSectionBox(GetSectionBox(doc, view, bottom.ProjectElevation + UnitUtils.ConvertToInternalUnits(bottomValue, UnitTypeId.Millimeters),
                    top.ProjectElevation + UnitUtils.ConvertToInternalUnits(topValue, UnitTypeId.Millimeters)));
                t.Commit();
            }
            return Result.Succeeded;
        }

        /// <summary>
        /// Граница вида от отметки bottom до top; в плане - прежняя граница или габарит элементов вида
        /// </summary>
        public static BoundingBoxXYZ GetSectionBox(Document doc, View3D view, double bottom, double top)
        {
            BoundingBoxXYZ box = view.GetSectionBox();
            if (!view.IsSectionBoxActive)
            {
                List<BoundingBoxXYZ> boxes = new FilteredElementCollector(doc, view.Id).WhereElementIsNotElementType().ToElements()
                    .Select(x => x.get_BoundingBox(null)).Where(x => x != null).ToList();
                if (boxes.Count > 0)
                    box = new BoundingBoxXYZ(new XYZ(boxes.Min(x => x.Min.X), boxes.Min(x => x.Min.Y), 0), new XYZ(boxes.Max(x => x.Max.X), boxes.Max(x => x.Max.Y), 0));
            }
            // высоты - в координатах границы
            double z = box.Transform.Origin.Z;
            box.Min = new XYZ(box.Min.X, box.Min.Y, Math.Min(bottom, top) - z);
            box.Max = new XYZ(box.Max.X, box.Max.Y, Math.Max(bottom, top) - z);
            return box;
        }
    }
}
