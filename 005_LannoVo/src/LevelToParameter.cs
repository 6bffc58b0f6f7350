/*
 * Revit command that writes each chosen element's level name into a chosen text parameter. Execute
 * checks the licence, logs a usage record, collects the model categories present in the project
 * and opens FrmLevelToParameter modally. The work runs in Ok_Click, which the form's OK button
 * triggers while the dialog is still open. Ok_Click filters elements by the checked categories and
 * sets the parameter inside one transaction. It then lists the elements whose level could not be
 * found.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class LevelToParameter : IExternalCommand
    {
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        private FrmLevelToParameter f1;
        private FrmLevelToParameterErros f2;
        Dictionary<BuiltInCategory, string> dict;
        List<string> ErrorSpisok;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string forma = "LannoVo";
            // Only results 1, -1, 2 and 3 let the command run; any other value opens the
            // activation dialog and the command ends as Failed.
            int myLic = Torrefen.LicWorker.IsLicValid(forma);
            if (Math.Abs(myLic) != 1 && myLic != 2 && myLic != 3)
            {
                Torrefen.FActivateN fA1 = new Torrefen.FActivateN(forma);
                fA1.ShowDialog();
                fA1.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin statPlugin = new ElriBex.StatPlugin();
            statPlugin.dat = DateTime.Now.Date;
            statPlugin.cnt = 1;
            statPlugin.pluginname = "1.Общие: Заполнение параметра номер уровня";
            ElriBex.DBStat.SaveStatPlugin(statPlugin);

            dict = new Dictionary<BuiltInCategory, string>();
            List<string> allCat = new List<string>();
            IList<Element> projectElements = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();
            // Category ids come from instances actually in the project, limited to model
            // categories that can carry bound parameters. Distinct keeps each id once, so dict.Add
            // below never meets a duplicate key.
            List<ElementId> categoryIds = projectElements.Where(x => x.Category != null && x.Category.Name != null && x.Category.AllowsBoundParameters && x.Category.CategoryType == CategoryType.Model).Select(x => x.Category.Id).Distinct().ToList();
            foreach (ElementId eID in categoryIds)
            {
                Category cat = Category.GetCategory(doc, eID);
                if (cat != null)
                {
                    allCat.Add(cat.Name);
                    // The id's string is its integer value, which Enum.Parse accepts as a numeric
                    // string and turns into the matching BuiltInCategory.
                    BuiltInCategory bic = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), Convert.ToString(cat.Id));
                    dict.Add(bic, cat.Name);
                }
            }
            allCat.Sort(new NameComparer());
            ErrorSpisok = new List<string>();
            f1 = new FrmLevelToParameter(doc, allCat);
            // The handler is attached before ShowDialog, so it runs inside the modal loop; btnOk's
            // DialogResult then closes the dialog after the handler returns.
            f1.btnOk.Click += new EventHandler(Ok_Click);
            f1.ShowDialog();
            return Result.Succeeded;
        }

        void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("LannoVo" + TR.GT(" Запись уровня в параметр"));

                System.Windows.Forms.CheckedListBox.CheckedItemCollection checkList = f1.cbxl1.CheckedItems;
                if (checkList.Count == 0)
                {
                    MessageBox.Show(TR.GT("Не выбраны категории"));
                    // Returning inside the using block disposes the started transaction without
                    // Commit, which rolls it back in the Revit API. The missing-parameter return
                    // below does the same, undoing values already set in this pass.
                    return;
                }
                List<BuiltInCategory> allBIC = dict.Where(x => checkList.Contains(x.Value)).Select(x => x.Key).ToList();
                List<ElementFilter> elementFilterList = allBIC.Select(x => (ElementFilter)new ElementCategoryFilter(x)).ToList();
                LogicalOrFilter categoryFilter = new LogicalOrFilter(elementFilterList);

                IList<Element> allElems = new FilteredElementCollector(doc).WherePasses(categoryFilter).WhereElementIsNotElementType().ToElements();

                string ComboBox = f1.cmb1.Text;
                if (ComboBox == null || ComboBox == "")
                {
                    MessageBox.Show(TR.GT("Не выбран параметр"));
                    return;
                }
                ProgressWindow pw = new ProgressWindow(allElems.Count());
                pw.SetPrefix(TR.GT("Обработка элементов "));
                pw.Show();
                int i = 0;
                try
                {
                    foreach (Element elem in allElems)
                    {
                        Level lev = null;
                        // Only existence is tested here; one element lacking the parameter stops
                        // the whole run.
                        Parameter parN = elem.GetParameters(ComboBox)
                            .FirstOrDefault();
                        if (parN == null)
                        {
                            MessageBox.Show(TR.GT("Отсутствует параметр ") + ComboBox + TR.GT(" у элемента") + Convert.ToString(elem.Id));
                            return;
                        }
                        lev = LevelStaticClass.SearchLevel(elem, doc);
                        // Elements with no resolvable level are collected by id for the error
                        // window instead of stopping the run.
                        if (lev != null)
                            elem.LookupParameter(ComboBox).Set(lev.Name);
                        else
                            ErrorSpisok.Add(elem.Id.ToString());
                        pw.UpdateProgress(i);
                        // DoEvents lets the progress window repaint while the loop runs on the UI
                        // thread.
                        System.Windows.Forms.Application.DoEvents();
                        i++;
                    }
                }
                catch (Exception ex)
                {
                    // After an exception the loop stops, but execution still reaches Commit below,
                    // so values set before the failure are kept.
                    MessageBox.Show(ex.Message, TR.GT("Ошибка"));
                }
                finally
                {
                    pw.Close();
                }
                // The error window is shown before Commit, so the transaction stays open until the
                // window is closed.
                if (ErrorSpisok.Count != 0)
                {
                    f2 = new FrmLevelToParameterErros(ErrorSpisok);
                    f2.ShowDialog();
                }
                tr.Commit();
            }
        }
    }
}
