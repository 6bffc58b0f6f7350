/*
 * Runs a button command that places a family type named in saved settings. It first checks the
 * value from Torrefen.LicWorker.IsLicValid; if the check fails, it shows an activation dialog and
 * stops. Otherwise it logs a usage record, reads the family and type names stored under keys
 * ending in 1, and hands them with the document to CustomButton.StandFamily.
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
    public class CustomButton1 : IExternalCommand
    {
        UIDocument uidoc;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;

            Document doc = uidoc.Document;

            string appName = "LannoVo";
            int qq = Torrefen.LicWorker.IsLicValid(appName);
            // Only 1, -1, 2 and 3 let the command continue, since Math.Abs folds -1 into 1. A
            // result of 0, -2 or any other value opens the dialog.
            if (Math.Abs(qq) != 1 && qq != 2 && qq != 3)
            {

                Torrefen.FActivateN fa = new Torrefen.FActivateN(appName);

                fa.ShowDialog();
                fa.Dispose();
                return Result.Cancelled;
            }
           ElriBex.StatPlugin stat = new ElriBex.StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "1.Общие: СПДС.Пользовательская кнопка";
            ElriBex.DBStat.SaveStatPlugin(stat);

            GARDELIX.Config GARDELIXEconfig = new GARDELIX.Config("");
            // An empty result is not checked here and goes straight on to StandFamily.
            string tbFamilyName = GARDELIXEconfig.Read("FrmSettingsCustomButtonscbxFam1","");
            string tbTypoSizeName = GARDELIXEconfig.Read("FrmSettingsCustomButtonscbxType1","");
            CustomButton.StandFamily(doc, uidoc, tbFamilyName, tbTypoSizeName);
            return Result.Succeeded;
        }
    }
}
