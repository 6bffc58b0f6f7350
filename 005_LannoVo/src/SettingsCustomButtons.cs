/*
 * Opens the settings window for the custom button commands, behind the same IsLicValid gate the
 * buttons use. Any result other than 1, -1, 2 or 3 shows the activation dialog and cancels.
 * Otherwise FrmSettingsCustomButtons is built with the active document and shown modally.
 */
using System;

using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Electrical;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class SettingsCustomButtons : IExternalCommand
    {
        UIDocument uidoc;

        FrmSettingsCustomButtons f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;

            Document doc = uidoc.Document;

            string appName = "LannoVo";
            int qq = Torrefen.LicWorker.IsLicValid(appName);
            if (Math.Abs(qq) != 1 && qq != 2 && qq != 3)
            {

                Torrefen.FActivateN fa = new Torrefen.FActivateN(appName);

                fa.ShowDialog();
                fa.Dispose();
                return Result.Cancelled;
            }
            // ShowDialog blocks until the window closes, and the command then reports Succeeded
            // whatever the user did in it.
            f1 = new FrmSettingsCustomButtons(doc);
            f1.ShowDialog();
            return Result.Succeeded;
        }
    }
}
