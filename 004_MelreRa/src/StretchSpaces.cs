using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Растянуть пространства по строительным конструкциям: низ - до конструкции под точкой пространства,
    /// верх - до конструкции над ней (как «Растянуть помещения» в BriraRel)
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class StretchSpaces : IExternalCommand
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
                pluginname = "4.Инженерка: Растянуть пространства"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            //выбранные пространства, иначе - по уровню или все
            List<Element> spaces = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x))
                .Where(x => x?.Category != null && x.Category.Id.Value == (long)BuiltInCategory.OST_MEPSpaces).ToList();
            FrmStretchSpaces f1 = new FrmStretchSpaces(doc, spaces.Count);
            if (f1.ShowDialog() != DialogResult.OK) return Result.Cancelled;
            if (spaces.Count == 0)
                spaces = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_MEPSpaces).WhereElementIsNotElementType().ToElements()
                    .Where(x => f1.rbtAllLevels.Checked || doc.GetElement(x.LevelId)?.Name == f1.cmb1.Text).ToList();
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
            int count;
            using (Transaction t = new Transaction(doc, "MelreRa" + TR.GT(" Растягивание пространств")))
            {
                t.Start();
                count = Stretch(doc, spaces, view, cats);
                t.Commit();
            }
            MessageBox.Show(TR.GT("Растянуто пространств: ") + count);
            return Result.Succeeded;
        }

        /// <summary>
        /// Смещения низа и верха от уровня пространства до ближайших конструкций под и над его точкой
        /// </summary>
        public static int Stretch(Document doc, List<Element> spaces, View3D view, List<BuiltInCategory> cats)
        {
            ReferenceIntersector ri = new ReferenceIntersector(new ElementMulticategoryFilter(cats), FindReferenceTarget.All, view) { FindReferencesInRevitLinks = true };
            int count = 0;
            foreach (Element space in spaces)
            {
                if (!(space.Location is LocationPoint lp) || !(doc.GetElement(space.LevelId) is Level level)) continue;
                XYZ delta = new XYZ(0, 0, 0.001 / 0.3048);
                //лучи из точки на 1 мм выше уровня: вниз - до перекрытия, вверх - до следующего
                ReferenceWithContext down = ri.FindNearest(lp.Point + delta, -XYZ.BasisZ);
                ReferenceWithContext up = ri.FindNearest(lp.Point + delta, XYZ.BasisZ);
                if (down != null) space.get_Parameter(BuiltInParameter.ROOM_LOWER_OFFSET)?.Set(down.GetReference().GlobalPoint.Z - level.ProjectElevation);
                if (up != null) space.get_Parameter(BuiltInParameter.ROOM_UPPER_OFFSET)?.Set(up.GetReference().GlobalPoint.Z - level.ProjectElevation);
                if (down != null || up != null) count++;
            }
            return count;
        }
    }
}
