/*
 * A Revit command that finds every sheet showing a given view and opens FrmWhereView so the user
 * can pick one. It checks the license, records a usage statistic, and takes the target view from
 * the selection or, failing that, the active view. It then scans all schedule sheet instances and
 * viewports in the document for ones that reference the view and collects their owner sheets. If
 * none are found it reports that and ends; otherwise the form is shown modally.
 */
#pragma warning disable CS0105, CS8600

using System;
using System.Collections.Generic;

using System.Windows.Forms;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using View = Autodesk.Revit.DB.View;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

using Autodesk.Revit.ApplicationServices;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class WhereView : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;

        FrmWhereView f1;

        //Основная управляющая функция - точка входа в отрабатываемую сборку
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string namePlug = "LannoVo";
            int licDll = Torrefen.LicWorker.IsLicValid(namePlug);
            // Results 1, -1, 2 and 3 let the command continue; any other value shows the
            // activation dialog and returns Failed.
            if (Math.Abs(licDll) != 1 && licDll != 2 && licDll != 3)
            {
                Torrefen.FActivateN fActivateN1 = new Torrefen.FActivateN(namePlug);
                fActivateN1.ShowDialog();
                fActivateN1.Dispose();
                return Result.Failed;
            }

            //Собираем для статистики
            ElriBex.StatPlugin st = new ElriBex.StatPlugin();
            // Each run saves one record, dated by day with count 1, under this fixed plugin label.
            st.dat = DateTime.Now.Date;
            st.cnt = 1;
            st.pluginname = "1.Общие: Где вид";
            ElriBex.DBStat.SaveStatPlugin(st);

            View selView = null;
            Selection sel = uidoc.Selection;
            ICollection<ElementId> selectedElements = sel.GetElementIds();

            // With nothing selected this falls through to the active view. More than one selected
            // ends with a message but still returns Succeeded. Exactly one is used only if it is a
            // View.
            if (selectedElements.Count != 0)
            {
                if (selectedElements.Count > 1)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Нужно выбрать только один вид!"));
                    return Result.Succeeded;
                }
                else
                {
                    foreach (ElementId id in selectedElements)
                    {
                        if (doc.GetElement(id) is View)
                        {
                            selView = (doc.GetElement(id) as View);
                        }
                        // Leaves after the single id; a non-view element leaves selView null, so
                        // the active view is used instead.
                        break;
                    }
                }
            }

            if (selView == null)
            {
                selView = (doc.ActiveView);
            }

            if (selView == null)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Нужно выбрать один вид или перейти на вид для работы плагина!"));
                return Result.Succeeded;
            }

            List<ViewSheet> ListVS = new List<ViewSheet>();

            // A schedule placed on several sheets adds one entry per instance; OwnerViewId is the
            // sheet that holds it.
            IList<Element> allscheduleSheetInstance = new FilteredElementCollector(doc).OfClass(typeof(ScheduleSheetInstance)).ToElements();
            foreach (Element el in allscheduleSheetInstance)
            {
                ScheduleSheetInstance ssheetInst = el as ScheduleSheetInstance;

                if(ssheetInst.ScheduleId == selView.Id)
                {
                    ViewSheet vs = doc.GetElement(ssheetInst.OwnerViewId) as ViewSheet;
                    ListVS.Add(vs);
                }
            }


            // Viewports are checked the same way for views that are not schedules, and their
            // sheets are added to the same list.
            IList<Element> Viewports = new FilteredElementCollector(doc).OfClass(typeof(Viewport)).ToElements();
            foreach (Element el in Viewports)
            {
                Viewport vp = el as Viewport;
                if (vp.ViewId == selView.Id)
                {
                    ViewSheet vs = doc.GetElement(vp.OwnerViewId) as ViewSheet;
                    ListVS.Add(vs);
                }
            }

            // An empty list means the view is placed on no sheet; the message names it and the
            // command still succeeds.
            if (ListVS.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(TR.GT("Вид ") + selView.Name + TR.GT(" не находится ни на одном листе!"));
                return Result.Succeeded;
            }

            f1 = new FrmWhereView(doc, ListVS, selView, uidoc, uiapp); 
            f1.ShowDialog();

            return Result.Succeeded;
        }
    }
}
