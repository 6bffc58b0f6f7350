/*
 * Selects the mirrored family instances in the categories the user picks. Execute checks the
 * license result, records a usage entry, maps each bindable category to its display name, and
 * opens a modal form with the sorted names. The OK button runs Ok_Click while that dialog is still
 * open. Ok_Click relies on the doc, uidoc, dict and f1 fields that Execute filled, and it is only
 * wired up inside Execute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class CheckMirrosElements : IExternalCommand
    {
        UIDocument uidoc; Document doc;
        FrmCheckMirrosElements f1;
        Dictionary<BuiltInCategory, string> dict;  
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application; uidoc = uiapp.ActiveUIDocument; Application app = uiapp.Application; doc = uidoc.Document;

            #region Статистика

            string pluginName = "MelreRa";
            var res1 = Torrefen.LicWorker.IsLicValid(pluginName);
            // The command goes on only when the result's absolute value is 1, or the result is 2
            // or 3. Any other value shows the activation dialog and ends the command as Failed,
            // before statistics are saved.
            if (Math.Abs(res1) != 1 && res1 != 2 && !(res1 == 3))
            {
                Torrefen.FActivateN f1 = new Torrefen.FActivateN(pluginName);
                f1.ShowDialog();
                f1.Dispose();
                return Result.Failed;
            }

            var stat = new ElriBex.StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "4.Инженерка: Проверка отзеркаленных элементов";
            ElriBex.DBStat.SaveStatPlugin(stat);

            #endregion

            dict = new Dictionary<BuiltInCategory, string>();
            var names = new List<string>();
            Categories categories = doc.Settings.Categories;
            foreach (Category cat in categories)
            {
                if (cat.AllowsBoundParameters)
                {
                    names.Add(cat.Name);
                    // A category Id prints as its integer value, and Enum.Parse accepts that
                    // numeric text, so the id becomes the matching BuiltInCategory. dict.Add
                    // throws if two categories give the same value.
                    BuiltInCategory bic = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), Convert.ToString(cat.Id));                    //Id категории
                    dict.Add(bic, cat.Name);
                }
            }
            names.Sort();
            f1 = new FrmCheckMirrosElements(names);
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("MelreRa"+TR.GT(" Проверка отзеркаленных элементов"));
                var idsList = new List<ElementId>();        // Список элементов
                var checkList = f1.cbxl1.CheckedItems;
                if(checkList.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не выбраны категории!"));
                    // Returning here skips Commit, so the using block disposes an uncommitted
                    // transaction; nothing had been changed at that point.
                    return;
                }
                // Each checked item is matched against the display names stored in dict and turned
                // back into its category.
                var listBics = dict.Where(x => checkList.Contains(x.Value)).Select(x => x.Key);
                var fils = listBics.Select(x => new ElementCategoryFilter(x)).ToList<ElementFilter>();

                var filter = new LogicalOrFilter(fils);
                var elements = new List<Element>();
                FilteredElementCollector col = null;
                // rbt1 searches the whole document; rbt2 searches only elements visible in the
                // active view.
                if (f1.rbt1.Checked)
                    col = new FilteredElementCollector(doc);
                if (f1.rbt2.Checked)
                    col = new FilteredElementCollector(doc, doc.ActiveView.Id);
                elements = col.WherePasses(filter).WhereElementIsNotElementType().ToElements().ToList();
                // Only FamilyInstance elements whose Mirrored flag is true are kept; other element
                // kinds in the chosen categories are ignored.
                idsList = elements.Where(x => x is FamilyInstance && (x as FamilyInstance).Mirrored == true).Select(x => x.Id).ToList();

                if (idsList.Count()==0)
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не было найдено отзеркаленных элементов"));
                else
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Было найдено ") + Convert.ToString(idsList.Count()) + TR.GT(" отзеркаленных элементов. Элементы будут выбраны"));
                    // The found elements replace the current selection. The transaction is still
                    // committed, although it holds no model change.
                    uidoc.Selection.SetElementIds(idsList);
                }

                t.Commit();
            }
        }

    }
}
