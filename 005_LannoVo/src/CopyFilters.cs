/*
 * Copies the graphic overrides of chosen filters from a source view to target views inside one
 * Revit transaction. Execute checks the licence, logs a usage record and collects the selected
 * views, then shows the form modally. The copy itself runs in Ok_Click, which fires during
 * ShowDialog when the form's OK button is pressed. The target set is fixed before the form opens:
 * formatWork and SelectViews are written in Execute and only read in the click handler.
 * SelFilterToView writes each override to the target's view template when one is assigned,
 * otherwise to the view itself.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Torrefen;
using GARDELIX;
using ElriBex;
using View = Autodesk.Revit.DB.View;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class CopyFilters : IExternalCommand
    {
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        private FrmCopyFilters f1;
        private List<Autodesk.Revit.DB.Element> views;
        /// <summary>
        /// 1 means the active view is the only target and 2 means every view in SelectViews is a
        /// target; it is 0 only until Execute decides.
        /// </summary>
        private int formatWork;
        private List<Autodesk.Revit.DB.View> SelectViews;
        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            #region блок для всех плагинов
            UIApplication uiApp = commandData.Application;
            this.uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            this.doc = uidoc.Document;
            // Return codes 1, -1, 2 and 3 let the command run; any other value shows the
            // activation form and ends the command with Failed.
            int accesPlugin = LicWorker.IsLicValid("LannoVo");
            //доступ на запуск v2 (входит ключ uif)
            if (!(Math.Abs(accesPlugin) == 1
                || accesPlugin == 2
                || accesPlugin == 3))
            {
                FActivateN f1 = new FActivateN("LannoVo");
                f1.ShowDialog();
                f1.Dispose();
                return Result.Failed;
            }

            var dat = DateTime.Now.Date;
            // One usage record per run, stamped with today's date and no time.
            StatPlugin sPlugin = new StatPlugin();
            sPlugin.dat = dat;
            sPlugin.cnt = 1;
            sPlugin.pluginname = "1.Общие: Копия фильтров";
            DBStat.SaveStatPlugin(sPlugin);
            #endregion

            this.formatWork = 0;
            ICollection<ElementId> collection = uidoc.Selection.GetElementIds();
            views = new List<Autodesk.Revit.DB.Element>();
            SelectViews = new List<View>();
            int valid = 0;
            // Non-view elements in the selection are skipped. For example, a wall and two views
            // selected give valid = 2, so formatWork becomes 2 and both views are targets.
            foreach (ElementId id in collection)
            {
                if (doc.GetElement(id) is View)
                {
                    SelectViews.Add(doc.GetElement(id) as View);
                    valid++;
                }
            }
            // With nothing selected, or only non-views, the active view becomes the single target.
            if (valid == 0)
                formatWork = 1;
            else
                formatWork = 2;
            f1 = new FrmCopyFilters(doc);
            // The handler is attached before ShowDialog so it runs while the modal form is open;
            // the button's DialogResult then closes the form.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();


            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Копия фильтров"));
                // Returning here leaves the using block without Commit, so the started transaction
                // is disposed and nothing is written.
                if (AllChecks.CheckEmptyStringWithMessage(f1.cbx1.Text, TR.GT("Не был выбран исходный вид")))
                {
                    return;
                }
                View ActiveView = GetView(f1.cbx1.Text);
                if (AllChecks.CheckNull(ActiveView, TR.GT("Не был выбран исходный вид")))
                {
                    return;
                }
                // Only those filters of the source view whose names are ticked in the list are
                // copied; matching is by name, so two filters with the same name both match.
                List<ElementId> Filters = ActiveView.GetFilters().Where(x => f1.chlbx1.CheckedItems
                .Contains(doc.GetElement(x).Name)).Select(x => x).ToList();
                foreach (var el in Filters)
                {
                    // The try wraps the whole switch. A target view that refuses the filter stops
                    // the copy: the error is shown and the transaction is left uncommitted, so no
                    // view is changed.
                    try
                    {
                        switch (formatWork)
                        {
                            case 1:
                                SelFilterToView(doc.ActiveView, ActiveView, el);
                                break;
                            case 2:
                                foreach (View k in SelectViews)
                                {
                                    SelFilterToView(k, ActiveView, el);
                                }
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(TR.GT("Фильтры не скопированы: ") + ex.Message);
                        return;
                    }
                }
                MessageBox.Show(TR.GT("Фильтры скопированы!"));
                t.Commit();
            }

        }

        /// <summary>
        /// Finds the view by exact name among non-template views with at least one filter, the same
        /// set the form lists in its combo box, and returns the first match or null.
        /// </summary>
        private View GetView(string nameView)
        {
            List<Autodesk.Revit.DB.Element> services = new FilteredElementCollector(doc).
     OfCategory(BuiltInCategory.OST_Views).WhereElementIsNotElementType().ToElements()
                   .ToList();
            View element2 = services.Where(x => x is View)
                .Select(x => x as View).Where(x => !x.IsTemplate).
               Where(x => x.GetFilters().Count != 0).
               Where(x => x.Name == nameView).FirstOrDefault();
            return element2;
        }
        private void SelFilterToView(View activeView, View selectView, ElementId elId)
        {
            
            // A target with a template gets the override on that template. A target without one
            // has the invalid id -1, the lookup yields no View, and the check further down writes
            // the override on the view itself.
            if(activeView.ViewTemplateId!=null)
            {
                if(doc.GetElement(activeView.ViewTemplateId) is View)
                {
           
                    View v1 = doc.GetElement(activeView.ViewTemplateId) as View;
                    v1.SetFilterOverrides(elId, selectView.GetFilterOverrides(elId));
                }
            }
            else
            {
                activeView.SetFilterOverrides(elId, selectView.GetFilterOverrides(elId));
            }
            if (activeView.ViewTemplateId == new ElementId(-1))
            {
                activeView.SetFilterOverrides(elId, selectView.GetFilterOverrides(elId));
            }


        }
    }
}
