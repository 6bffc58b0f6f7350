/*
 * Revit command that copies each element's workset name into a parameter chosen by the user.
 * Execute checks the licence, logs a usage record, gathers the categories of the model's non-type
 * elements that accept bound parameters, and keeps a map from BuiltInCategory to category name in
 * dict. It then opens the dialog modally with Ok_Click attached to its OK button. Ok_Click does
 * all writing inside one transaction and reads the form's checked categories and combo text
 * through the fields f1 and dict, which Execute must set first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElriBex;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class WorksetToParameter : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string NameModule = "LannoVo";
            // Any result other than 1, -1, 2 or 3 shows the activation form and cancels the
            // command before anything else runs.
            int LicRes = Torrefen.LicWorker.IsLicValid(NameModule); if (Math.Abs(LicRes) != 1 && LicRes != 2 && LicRes != 3)
            {
                Torrefen.FActivateN F = new Torrefen.FActivateN(NameModule);
                F.ShowDialog();
                F.Dispose();
                return Result.Cancelled;
            }


            StatPlugin stat = new StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "1.Общие: Рабочий набор в параметр";
            DBStat.SaveStatPlugin(stat);


            dict = new Dictionary<BuiltInCategory, string>();

            List<string> allCatDoc = new List<string>();

            // Collects every non-type element to learn which categories occur in the model;
            // Distinct on the ids keeps each category once, so dict.Add below never sees the same
            // key twice.
            IList<Element> famInstance = new FilteredElementCollector(doc).WhereElementIsNotElementType().ToElements();

            List<ElementId> uniqueCategoryIdsPlaned = famInstance.Where(x => x.Category != null && x.Category.Name != null && x.Category.AllowsBoundParameters).Select(x => x.Category.Id).Distinct().ToList();
            foreach (ElementId categoryId in uniqueCategoryIdsPlaned)
            {
                Category ca = Category.GetCategory(doc, categoryId);
                if (ca != null)
                {
                    allCatDoc.Add(ca.Name);
                    // The category id's integer text is parsed as a BuiltInCategory; Enum.Parse
                    // accepts a numeric string, so the key is that integer cast to the enum.
                    BuiltInCategory bic = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), Convert.ToString(ca.Id));
                    dict.Add(bic, ca.Name);
                }
            }

            allCatDoc.Sort(new NameComparer());


            f1 = new FrmWorksetToParameter(allCatDoc, doc);
            // The handler is attached before ShowDialog so it runs while the dialog is open;
            // Execute returns Succeeded whatever the dialog outcome.
            f1.btnOk.Click += new EventHandler(Ok_Click);

            f1.ShowDialog();


            return Result.Succeeded;
        }

        FrmWorksetToParameter f1;
        Dictionary<BuiltInCategory, string> dict;

        private void Ok_Click(object sender, EventArgs e)
        {
            // Every early return below leaves without Commit, so disposing the transaction
            // discards any values already set; because btnOk's DialogResult is OK, the dialog
            // still closes after this handler returns.
            using (Transaction tr = new Transaction(doc))
            {
                tr.Start("LannoVo" + TR.GT(" Запись рабочего набора в параметр"));

                System.Windows.Forms.CheckedListBox.CheckedItemCollection checkList = f1.cbxl1.CheckedItems;

                if (checkList.Count == 0)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не выбраны категории"));
                    return;
                }

                // Checked names are matched back to the values in dict, turning the ticked list
                // into category filters joined by OR.
                List<BuiltInCategory> newBuiltInCategories = dict.Where(x => checkList.Contains(x.Value)).Select(x => x.Key).ToList();

                List<ElementFilter> elementFilters = newBuiltInCategories.Select(x => (ElementFilter)new ElementCategoryFilter(x)).ToList();
                LogicalOrFilter multiCatFilter = new LogicalOrFilter(elementFilters);
                IList<Element> allElems = new FilteredElementCollector(doc).WherePasses(multiCatFilter).WhereElementIsNotElementType().ToElements();


                string NameCoordinatParameter = f1.cmb1.Text;
                if (NameCoordinatParameter == null || NameCoordinatParameter == "")
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не выбраны категории"));
                    return;
                }



                // A single element lacking either the workset parameter or the chosen parameter
                // stops the whole run with a message, so either all matching elements are written
                // or none are.
                foreach (Element elem in allElems)
                {
                    Parameter workSparameter = elem.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM);
                    if (workSparameter == null)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Отсутствует параметр Рабочий набор"));
                        return;
                    }

                    Parameter TypeMarkParameter = elem.GetParameters(NameCoordinatParameter).FirstOrDefault();
                    if (TypeMarkParameter == null)
                    {
                        System.Windows.Forms.MessageBox.Show(TR.GT("Отсутствует параметр ") + NameCoordinatParameter + TR.GT(" у элемента") + Convert.ToString(elem.Id));
                        return;
                    }

                    // AsValueString gives the workset's display name rather than its numeric id,
                    // and that text is what gets stored.
                    string Partition = elem.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM).AsValueString();
                    elem.LookupParameter(NameCoordinatParameter).Set(Partition);
                }

                tr.Commit();
            }

            System.Windows.Forms.MessageBox.Show(TR.GT("Работа завершена."), TR.GT("Сообщение"));
        }
    }
}
