/*
 * Finds mirrored family instances in the categories the user ticks, then selects them in Revit.
 * Execute checks the license through Torrefen.LicWorker, saves a usage record, maps every category
 * that allows bound parameters to its name, and shows the form. The form's OK button is wired to
 * Ok_Click, which reads the ticked names back, builds category filters and collects elements from
 * the whole document or from the active view. The uidoc, doc, form and dictionary fields carry
 * state from Execute to the click handler.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using View = Autodesk.Revit.DB.View;
#region Namespaces

#endregion

namespace BriraRel
{
    /// <summary>
    /// Manual mode lets Ok_Click open and commit its own transaction.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CheckMirrosElements : Autodesk.Revit.UI.IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        private FrmCheckMirrosElements f1;
        /// <summary>
        /// Filled in Execute and read in Ok_Click, where checked list items are matched against the
        /// values to recover the keys.
        /// </summary>
        private Dictionary<BuiltInCategory, string> dict;
        /// <summary>
        /// Поиск отзеркаленных элементов
        /// </summary>
        /// <param name="commandData"></param>
        /// <param name="message"></param>
        /// <param name="elements"></param>
        /// <returns></returns>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string NameProg = "BriraRel";
            int IntVar = Torrefen.LicWorker.IsLicValid(NameProg);
            // Accepted license codes are 1, -1, 2 and 3; any other value shows the activation
            // window and the command fails.
            if (Math.Abs(IntVar) != 1 && IntVar != 2 && IntVar != 3)
            {
                Torrefen.FActivateN Fr = new Torrefen.FActivateN(NameProg);
                Fr.ShowDialog(); Fr.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin pl = new ElriBex.StatPlugin();
            pl.dat = System.DateTime.Now.Date;
            pl.cnt = 1;
            pl.pluginname = "2.Архитектура: Проверка отзеркаленных элементов";
            ElriBex.DBStat.SaveStatPlugin(pl);
            dict = new Dictionary<BuiltInCategory, string>();
            List<string> list = new List<string>();
            Categories Cats = doc.Settings.Categories;
            foreach (Category cat in Cats)
            {
                if (cat.AllowsBoundParameters == true)
                {
                    list.Add(cat.Name);
                    // The category Id is converted to its numeric text, which Enum.Parse turns
                    // into the BuiltInCategory member with that value.
                    BuiltInCategory bic = (BuiltInCategory)Enum.Parse(
                        typeof(BuiltInCategory), Convert.ToString(cat.Id));
                    // If two categories shared a display name, both keys would match that one
                    // checked item in Ok_Click.
                    dict.Add(bic, cat.Name);
                }
            }
            list.Sort();
            f1 = new FrmCheckMirrosElements(list);
            f1.btnOk.Click += Ok_Click;
            // Modal: Ok_Click runs while the dialog is open, and Execute reports Succeeded after
            // it closes, whatever the handler found.
            f1.ShowDialog();
            return Result.Succeeded;
        }

        void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("BriraRel" + TR.GT(" Проверка отзеркаленных элементов"));
                List<ElementId> ids = new List<ElementId>();
                // Checked items are category names from the sorted list given to the form.
                CheckedListBox.CheckedItemCollection checkList = f1.cbxl1.CheckedItems;
                //получаем выбранные категории
                if (checkList.Count == 0)
                {
                    MessageBox.Show(TR.GT("Не выбраны категории!"));
                    // Returning here disposes the started transaction without changes.
                    return;
                }

                var selectedBics = dict
                    .Where(x => checkList.Contains(x.Value))
                    .Select(x => x.Key)
                    .ToList();

                // Создаем фильтры для выбранных категорий
                List<ElementFilter> filters = selectedBics
                    .Select(x => new ElementCategoryFilter(x))
                    .Cast<ElementFilter>() // Нужно для LogicalOrFilter
                    .ToList();

                // Объединяем фильтры через OR
                LogicalOrFilter categoryFilter = new LogicalOrFilter(filters);

                List<Element> eid = new List<Element>();
                FilteredElementCollector filtr = null;
                // rbt1 collects from the whole document; rbt2 only collects elements visible in
                // the active view.
                if (f1.rbt1.Checked) filtr = new FilteredElementCollector(doc);
                if (f1.rbt2.Checked) filtr = new FilteredElementCollector
                    (doc, doc.ActiveView.Id);
                eid = filtr.WherePasses(categoryFilter)
                    .WhereElementIsNotElementType().ToElements().ToList();

                // Only FamilyInstance elements report Mirrored, so other elements in the chosen
                // categories are skipped.
                ids = eid
                    .Where(x => x is FamilyInstance && ((FamilyInstance)x).Mirrored)
                    .Select(x => x.Id)
                    .ToList();

                if (ids.Count == 0)
                    MessageBox.Show(TR.GT("Не было найдено отзеркаленных элементов"));
                else
                {
                    MessageBox.Show(TR.GT("Было найдено ") + Convert.ToString(ids.Count)
                            + TR.GT(" отзеркаленных элементов. Элементы будут выбраны"));
                    // Replaces the current selection with the mirrored elements found, for example
                    // 3 ids makes exactly those 3 the selection.
                    uidoc.Selection.SetElementIds(ids);
                }
                tr.Commit();
            }
        }
    }
}
