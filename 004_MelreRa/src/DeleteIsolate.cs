/*
 * Deletes pipe and duct insulation whose host element falls outside two category ids per
 * insulation type, but only after a license check passes. Execute collects every placed pipe
 * insulation and duct insulation, keeps those with a host whose category id is not in the matching
 * excluded pair, and deletes the collected ids together. A usage record is saved before the model
 * is touched, and a failed license check opens an activation dialog instead.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using ElriBex;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static System.Math;

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class DeleteIsolate : IExternalCommand
    {
        /// <summary>
        /// Set at the start of each Execute run before any collector uses them.
        /// </summary>
        private UIDocument uidoc;
        private Document doc;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string pluginname = "MelreRa";
            int lifversion = LicWorker.IsLicValid(pluginname);
            // Only results 1, -1, 2 and 3 let the command run, and any other value goes to the
            // activation branch with the model untouched.
            if (Abs(lifversion) == 1 || lifversion == 2 || lifversion == 3)
            {
                StatPlugin sp = new StatPlugin()
                {
                    dat = new DateTime?(DateTime.Now.Date),
                    cnt = 1,
                    pluginname = "4.Инженерка: Удаление изоляции с фитингов и арматуры"
                };
                // Saved before any deletion, so a run is counted even when nothing is removed.
                DBStat.SaveStatPlugin(sp);

                IList<Element> pipins = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_PipeInsulations).WhereElementIsNotElementType().ToElements();
                IList<Element> ductins = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_DuctInsulations).WhereElementIsNotElementType().ToElements();
                List<ElementId> execlIds = new List<ElementId>();
                foreach (Element ins in pipins)
                {
                    PipeInsulation pi = ins as PipeInsulation;
                    // Insulation with no host carries the invalid id and is kept.
                    if (pi.HostElementId != new ElementId(-1L))
                    {
                        ElementId a = doc.GetElement(pi.HostElementId).Category.Id;
                        // Category ids are compared as decimal strings, and insulation on a host
                        // in either listed category is kept.
                        if (a.Value.ToString() != "-2008044" && a.Value.ToString() != "-2008050")
                            execlIds.Add(ins.Id);
                    }
                }
                foreach (Element insl in ductins)
                {
                    Autodesk.Revit.DB.Mechanical.DuctInsulation ductlin = (insl as Autodesk.Revit.DB.Mechanical.DuctInsulation);
                    if (ductlin.HostElementId != new ElementId(-1L))
                    {
                        ElementId a = doc.GetElement(ductlin.HostElementId).Category.Id;
                        // Same check as for pipes but with a separate pair of excluded ids.
                        if (a.Value.ToString() != "-2008000" && a.Value.ToString() != "-2008020")
                            execlIds.Add(insl.Id);
                    }
                }

                // Revit requires an open transaction for Delete, and a single transaction makes
                // the whole removal one undo step.
                using (Transaction t = new Transaction(doc))
                {
                    t.Start(pluginname + TR.GT(" Удаление изоляции с арматуры и фитингов"));
                    doc.Delete(execlIds);
                    t.Commit();
                }

                return Result.Succeeded;

            }
            else
            {
                // The dialog is modal, so Dispose runs only after the user closes it.
                FActivateN fa = new FActivateN(pluginname);
                fa.ShowDialog();
                fa.Dispose();
                return Result.Failed;
            }
        }
    }
}
