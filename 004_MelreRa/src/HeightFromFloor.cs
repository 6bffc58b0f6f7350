using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Запись высоты расположения элемента от пола (и до потолка) в параметр: выбранные элементы или отмеченные в окне
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class HeightFromFloor : IExternalCommand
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
                pluginname = "4.Инженерка: Высота от пола"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            List<Element> selected = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x))
                .Where(x => x is MEPCurve || x is FamilyInstance && x.Location is LocationPoint).ToList();
            FrmHeightFromFloor f1 = new FrmHeightFromFloor(doc, uidoc, selected);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;

            View3D view = new FilteredElementCollector(doc).OfClass(typeof(View3D)).Cast<View3D>().FirstOrDefault(x => !x.IsTemplate && x.Name == f1.cbx3.Text);
            List<BuiltInCategory> cats = new List<BuiltInCategory>();
            if (f1.chbx1.Checked) cats.Add(BuiltInCategory.OST_Floors);
            if (f1.chbx2.Checked) cats.Add(BuiltInCategory.OST_Ceilings);
            if (f1.chbx3.Checked) cats.Add(BuiltInCategory.OST_Roofs);
            if (f1.chbx4.Checked) cats.Add(BuiltInCategory.OST_StructuralFoundation);
            if (view == null || cats.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны 3D вид или категории для поиска пересечений!"));
                return Result.Cancelled;
            }
            int pointMode = f1.rbtPointVerh.Checked ? 2 : f1.rbtPointNiz.Checked ? 3 : f1.rbtPointVerhANdNiz.Checked ? 4 : 1;
            GARDELIX.Config config = new GARDELIX.Config("");
            int count = Run(doc, f1.ListSelectedElems, view, cats, pointMode,
                f1.chbxCalcLengthToFloor.Checked ? f1.cbx1.Text : "", f1.chbxCalcLengthToCeiling.Checked ? f1.cbx2.Text : "",
                f1.chbxCalcLengthToFloor.Checked ? config.Read("HeightFromFloorSettingcbx1", "") : "",
                f1.chbxCalcLengthToCeiling.Checked ? config.Read("HeightFromFloorSettingcbx2", "") : "", f1.chbxAutoCalculate.Checked);
            MessageBox.Show(TR.GT("Высота записана у элементов: ") + count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Для коммуникаций - параметры из настроек коммуникаций (HeightFromFloorSetting), для семейств - из окна
        /// </summary>
        public static int Run(Document doc, List<ElementInfoHeightFromFloor> elems, View3D view, List<BuiltInCategory> cats, int pointMode,
            string parFloor, string parCeiling, string parFloorMEP, string parCeilingMEP, bool autoCalculate)
        {
            int count = 0;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Высота от пола")))
            {
                t.Start();
                foreach (ElementInfoHeightFromFloor info in elems)
                {
                    string pf = info.mepCurve ? parFloorMEP : parFloor, pc = info.mepCurve ? parCeilingMEP : parCeiling;
                    if (HeightFromFloorHelper.Calculate(info.el, view, cats, pointMode, pf, pc)) count++;
                    if (autoCalculate) HeightFromFloorHelper.Store(info.el, view, cats, pointMode, pf, pc);
                }
                t.Commit();
            }
            return count;
        }
    }
}
