/*
 * Revit external command that checks a license, records one usage statistic for today, runs a
 * setup step in ConstantChash and then creates a ClashManager from the application. Execute
 * returns Failed only when the license check rejects the state, otherwise Succeeded.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using ElriBex;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class CmdClash : IExternalCommand
    {

        /// <summary>
        /// Both fields are reassigned from the active UI document on every Execute call.
        /// </summary>
        UIDocument uidoc = null;
        Document doc = null;


        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string lic = "LannoVo";
            int iLicState = Torrefen.LicWorker.IsLicValid(lic);
            // Accepted states are 1, -1, 2 and 3; any other value opens the activation dialog and
            // ends the command.
            if (Math.Abs(iLicState) != 1 && iLicState != 2 && iLicState != 3)
            {

                Torrefen.FActivateN fa = new Torrefen.FActivateN(lic);
                fa.ShowDialog();
                fa.Dispose();
                return Result.Failed;


            }

            StatPlugin statPlugin = new StatPlugin();
            // Only the date part is kept, so repeated runs on one day share the same date.
            statPlugin.dat = DateTime.Now.Date;
            statPlugin.cnt = 1;
            statPlugin.pluginname = "1.Общие: Коллизии";
            DBStat.SaveStatPlugin(statPlugin);
            ConstantChash.ConstantChashMain();
            ClashManager clashManager = new ClashManager(uiapp);


            return Result.Succeeded;
        }


    }
}
