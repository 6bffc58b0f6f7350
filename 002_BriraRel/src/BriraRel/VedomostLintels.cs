/*
 * Revit command that runs a licence check, then records one usage entry dated today. It then opens
 * the lintel schedule form modally with the active UI document, its document and the application.
 */
using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace BriraRel
{
    [Transaction(TransactionMode.Manual)]
    public class VedomostLintels : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        private FrmVedomostLintels f1;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string productName = "BriraRel";
            var validLicCode = Torrefen.LicWorker.IsLicValid(productName);
            // Only codes -1, 1, 2 and 3 pass. Any other code opens the activation dialog and the
            // command reports Failed.
            if (!(Math.Abs(validLicCode) == 1 || validLicCode == 2 || validLicCode == 3))
            {
                Torrefen.FActivateN fActive = new Torrefen.FActivateN(productName);
                fActive.ShowDialog();
                fActive.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin StatPlugin = new ElriBex.StatPlugin();
            StatPlugin.dat = DateTime.Now.Date;
            StatPlugin.cnt = 1;
            StatPlugin.pluginname = "2.Архитектура: Перемычки.Ведомость перемычек";
            ElriBex.DBStat.SaveStatPlugin(StatPlugin);

            f1 = new FrmVedomostLintels(uidoc, doc, uiapp);
            f1.ShowDialog();

            // Succeeded is returned once the form closes, whatever was done in it.
            return Result.Succeeded;



        }
    }
}
