/*
 * A Revit external command that writes room or space numbers into model elements. Execute checks
 * the licence and logs one usage record. It then gathers the names of the non-annotation
 * categories of placed family instances, along with the loaded links, and opens FrmWriteNumberRoom
 * modally. Elements preselected in the UI are handed to the form as the working set. The form's OK
 * button runs Ok_Click while the dialog is still open. Ok_Click fills the working set from the
 * checked categories when nothing was preselected, then passes it and the form's options to
 * HelpWriteNumberRoom.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static System.Windows.Forms.VisualStyles.VisualStyleElement;
using FileMode = System.IO.FileMode;
namespace LannoVo
{
    /// <summary>
    /// In Manual mode Revit opens no transaction for the command, so any model changes must open
    /// their own.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class WriteNumberRoom : IExternalCommand
    {
        /// <summary>
        /// These fields are set in Execute and read later by Ok_Click, which runs inside
        /// ShowDialog.
        /// </summary>
        private UIDocument uidoc;
        private Document doc;
        private FrmWriteNumberRoom f1;

        /// <summary>
        /// Maps each category to its display name, so checked names in the form can be turned back
        /// into categories.
        /// </summary>
        private Dictionary<BuiltInCategory, string> dict;
        /// <summary>
        /// Holds the preselected family instances, or the elements collected by category on the
        /// first OK.
        /// </summary>
        private List<Element> Elements;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {

            var uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            var app = uiapp.Application;
            doc = uidoc.Document;
            string RunningCmdName = "LannoVo";

            // защита от запуска при неактивной лицензии
            int lic = Torrefen.LicWorker.IsLicValid(RunningCmdName);
            // Licence codes 1, -1, 2 and 3 are accepted; any other code shows the activation
            // dialog and ends the command as Failed.
            if (Math.Abs(lic) != 1 && (lic != 2) && (lic != 3))
            {
                Torrefen.FActivateN f4 = new Torrefen.FActivateN(RunningCmdName);

                f4.ShowDialog();
                f4.Dispose();

                return Result.Failed;
            }

            // Logs one usage count dated today under this command's label.
            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Запись номера помещения";                        
            ElriBex.DBStat.SaveStatPlugin(sp);

            dict = new Dictionary<BuiltInCategory, string>();
            List<string> listName = new List<string>();
            IList<Element> iFamInstancesForRooms = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).
                WhereElementIsNotElementType().ToElements();

            // Each category appears once, so dict.Add below never meets a duplicate key.
            List<ElementId> iFamCategories = iFamInstancesForRooms.Where(x => x.Category != null
                && x.Category.Name != null && x.Category.CategoryType != CategoryType.Annotation).
                Select(x => x.Category.Id).Distinct().ToList();

            foreach (ElementId item in iFamCategories)
            {
                Category category = Category.GetCategory(doc, item);
                listName.Add(category.Name);

                // The category id's number is parsed as a BuiltInCategory value; a numeric string
                // parses even when no named member matches.
                BuiltInCategory an = (BuiltInCategory)Enum.Parse(typeof(BuiltInCategory), Convert.ToString(category.Id));
                dict.Add(an, category.Name);
            }

            listName.Sort(new NameComparer());


            IList<Element> iRevitLinkInstances = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements();
            // Only links whose document is loaded reach the form.
            List<RevitLinkInstance> allLinkInstances = iRevitLinkInstances.
                           Where(x => ((RevitLinkInstance)x).GetLinkDocument() != null).
                           Select(x => (RevitLinkInstance)x).ToList();



            Elements = new List<Element>();
            List<Element> elem = uidoc.Selection.GetElementIds().Select(x => doc.GetElement(x)).ToList();

            // Only family instances from the selection count; any other selected elements are
            // ignored.
            List<Element> el1 = elem.Where(x => x is FamilyInstance)
                .Select(x => x).ToList();

            bool firstStart = false;
            if (el1.Count > 0)
            {
                firstStart = true;
                Elements = el1.ToList();
            }


            f1 = new FrmWriteNumberRoom(listName, allLinkInstances, doc, uiapp, firstStart, Elements);

            // The handler is attached before ShowDialog, because ShowDialog blocks until the form
            // closes. The command returns Succeeded however the dialog ends.
            f1.btnOk.Click += Ok_Click;

            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {

            // After the first OK fills Elements, later clicks in the same dialog skip this branch
            // and reuse that collection.
            if (Elements.Count == 0)
            {
                CheckedListBox.CheckedItemCollection checkList = f1.cbxl1.CheckedItems;
                if (checkList.Count == 0)
                {
                    MessageBox.Show("Не выбраны категории".GT());
                    return;
                }
                // Checked items are matched by display name against the dictionary's values.
                List<BuiltInCategory> listBuiltInCat1 = dict.Where(x => checkList.Contains(x.Value)).
                        Select(x => x.Key).ToList();

                List<ElementFilter> elementCategoryFilter2 = listBuiltInCat1.Select(x => (ElementFilter)new ElementCategoryFilter(x)).ToList();

                // The OR filter admits an element in any checked category.
                LogicalOrFilter categoryFilter = new LogicalOrFilter(elementCategoryFilter2);
                Elements = new FilteredElementCollector(doc).WherePasses(categoryFilter).
                    WhereElementIsNotElementType().ToElements().ToList();
            }

            // Unlike the list built in Execute, this one also includes links whose document is not
            // loaded.
            List<RevitLinkInstance> allLinkInstances = new FilteredElementCollector(doc).
                            OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements().ToList().
                            Where(x => x is RevitLinkInstance).Select(x => (RevitLinkInstance)x).ToList();

            bool ifSpace = true;
            // ifSpace becomes false only when the space-in-model option is chosen.
            if (f1.rbtSpaceInModel.Checked) ifSpace = false;
            

            bool LinkRoom = false;
            if (f1.rbtRoomInLink.Checked) LinkRoom = true;

            double valUn;
            // Text that cannot be parsed leaves the value at 0; parsing follows the current
            // culture.
            double.TryParse(f1.tbxValueUnFloor.Text, out valUn);

            double val;
            double.TryParse(f1.tbxValue.Text, out val);

            HelpWriteNumberRoom.WriteNumberRoomInElement(Elements, f1.ListWorkDocuments, allLinkInstances, doc, f1.cbxStadia.Text, ifSpace, LinkRoom,
                f1.chbxDop.Checked, f1.cbxNameView.Text, valUn, val, f1.dgv2, f1.cmb1.Text);

        }
    }
}
