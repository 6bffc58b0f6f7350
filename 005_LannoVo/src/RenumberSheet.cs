/*
 * Renumbers the sheets and views selected in the active Revit document, using a start number,
 * prefix and suffix typed into a form. Execute checks the licence result, records a usage entry
 * and splits the selection into sheets and other views, kept in fields. It then shows the form,
 * whose OK handler reads those fields. Each group is renamed in two transactions: first to
 * temporary values from 10000 up, then to prefix + number + suffix through the HelpViews helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo 
{ 
[Transaction(TransactionMode.Manual)]
    public class RenumberSheet : IExternalCommand
    {
     
        /// <summary>
        /// These fields are filled by Execute and read later by Ok_Click, so Execute must run
        /// first.
        /// </summary>
        UIDocument uidoc;
        Document doc;
        RenumberSheetFrm f1;
        List<ViewSheet> ListViewSheets;
        List<View> ListViews;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication app = commandData.Application;
            uidoc = app.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application application = app.Application;
            doc = uidoc.Document;
            var projectid = "LannoVo";
            var info = Torrefen.LicWorker.IsLicValid(projectid);
             
            // Only the results 1, -1, 2 and 3 let the command continue. Any other value opens the
            // activation dialog and cancels the command.
            if (!(info == 2 || Math.Abs(info) == 1 || info == 3))
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(projectid);
                f.ShowDialog();
                f.Dispose();
                return Autodesk.Revit.UI.Result.Cancelled;
            }
            // Records a usage entry with today's date and a count of 1.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Перенумератор листов";
            ElriBex.DBStat.SaveStatPlugin(sp);

            //=============================================================
            List<ElementId> selectedIds = uidoc.Selection.GetElementIds().Cast<ElementId>().ToList();
            ListViewSheets = new List<ViewSheet>();
            ListViews = new List<View>();
            ListViewSheets = selectedIds.Where(x => doc.GetElement(x) is ViewSheet).Select(x => doc.GetElement(x) as ViewSheet).ToList();
            // ViewSheet derives from View, so sheets are excluded here to keep each element in
            // exactly one list.
            ListViews = selectedIds.Where(x => doc.GetElement(x) is View && !(doc.GetElement(x) is ViewSheet)).Select(x => doc.GetElement(x) as View).ToList();

            // An empty selection shows a message and still returns Succeeded.
            if(ListViews.Count == 0 && ListViewSheets.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Выберите листы и/или виды"), TR.GT("Сообщение"));
                return Autodesk.Revit.UI.Result.Succeeded;
            }

            f1 = new RenumberSheetFrm();
            // The handler must be attached before ShowDialog, because it runs while the modal form
            // is open, inside this Execute call.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Autodesk.Revit.UI.Result.Succeeded;

        }
        private void Ok_Click(object sender, EventArgs e)
        {
            // txt1 holds the start number, txt2 the prefix and txt3 the suffix, as combined below.
            string txt1 = f1.txt1.Text;
            string txt2 = f1.txt2.Text;
            string txt3 = f1.txt3.Text;

            // Viewports are collected once, before any sheet is renumbered, and passed to
            // GetNewNameSheet.
            List<Element> all_views = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Viewports).WhereElementIsNotElementType().ToElements().ToList();

            if (ListViewSheets.Count > 0)
            {
                ListViewSheets.Sort(new ViewSheetComparer());

                using (Transaction t1 = new Transaction(doc))
                {
                    t1.Start("LannoVo" + TR.GT(" Перенумерация листов"));
                    int k1 = 0;
                    foreach (ViewSheet s in ListViewSheets)
                    {
                        // For three sheets this sets "10000", "10001", "10002", which frees their
                        // old numbers before the final ones are assigned.
                        s.get_Parameter(BuiltInParameter.SHEET_NUMBER).Set(Convert.ToString(10000 + k1));
                        k1++;
                    }
                    t1.Commit();
                }
                using (Transaction t1 = new Transaction(doc))
                {
                    t1.Start("LannoVo" + TR.GT(" Перенумерация листов"));
                    int n1;
                    // If parsing fails, n1 stays 0. With txt1 "5", prefix "A-" and no suffix, the
                    // candidates are "A-5", "A-6", and so on.
                    int.TryParse(txt1,out n1);
                    foreach (ViewSheet s in ListViewSheets)
                    {
                        s.get_Parameter(BuiltInParameter.SHEET_NUMBER).Set(HelpViews.GetNewNameSheet(all_views, txt2 + n1.ToString() + txt3, ".1", s));
                        n1++;
                    }
                    doc.Regenerate();
                    t1.Commit();
                }
            }

            // Views are collected after the sheet renaming, so this list reflects the new sheet
            // numbers.
            var all_views1 = new FilteredElementCollector(doc).OfClass(typeof(View)).WhereElementIsNotElementType().ToElements().ToList();

            if (ListViews.Count > 0)
            {
                // Views are ordered by their names as they were before the temporary renaming
                // below.
                ListViews = ListViews.OrderBy(x => x.Name).ToList();
                using (Transaction t1 = new Transaction(doc))
                {
                    t1.Start("LannoVo" + TR.GT(" Перенумерация видов"));
                    int k1 = 0;
                    foreach (View s in ListViews)
                    {
                        s.Name = Convert.ToString(10000 + k1);
                        k1++;
                    }
                    t1.Commit();
                }
                using (Transaction t1 = new Transaction(doc))
                {
                    t1.Start("LannoVo" + TR.GT(" Перенумерация видов"));
                    int n1;
                    // Counting restarts from txt1, independent of how many sheets were numbered.
                    int.TryParse(txt1, out n1);
                    foreach (View s in ListViews)
                    {
                        s.Name = HelpViews.GetNewName(all_views1, txt2 + n1.ToString() + txt3, ".1");
                        n1++;
                    }
                    doc.Regenerate();
                    t1.Commit();
                }
            }
        }
    }



}
