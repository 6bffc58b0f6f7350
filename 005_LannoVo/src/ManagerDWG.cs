/*
 * Checks the plug-in license for the active Revit document, records one usage statistic and then
 * opens the DWG manager window as a modal dialog. The static doc property is set before the
 * license check, so other code reading ManagerDWG.doc sees the current document even when the
 * command fails.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElriBex;
using System;
using System.Windows;
using Clipboard = System.Windows.Clipboard;
using DataFormats = System.Windows.DataFormats;
using UserControl = System.Windows.Controls.UserControl;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class ManagerDWG : IExternalCommand
    {
        private UIDocument uidoc;
        private FrmManagerDWG f1;
        public static Document doc { get; set; }

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)

        {
            UIApplication UIapp = commandData.Application;
            uidoc = UIapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = UIapp.Application;
            doc = uidoc.Document;
            var nameplug = "LannoVo";            
            int isvalid = Torrefen.LicWorker.IsLicValid(nameplug);            
            // Only the results -1, 1, 2 and 3 let the command continue. Any other value shows the
            // activation dialog and returns Failed without opening the window.
            if (Math.Abs(isvalid) != 1 && isvalid != 2 && isvalid != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(nameplug);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            var sapPlugin = new StatPlugin()
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "1.Общие: Менеджер DWG"
            };
            // Each run that passes the license check saves one record with a count of 1 and
            // today's date, before the window appears.
            DBStat.SaveStatPlugin(sapPlugin);


            f1 = new FrmManagerDWG(doc, uidoc);
            // ShowDialog blocks until the window closes, so Succeeded is returned only after the
            // user is done with it.
            f1.ShowDialog();

            return Result.Succeeded;
        }
    }
}
