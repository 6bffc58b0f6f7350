/*
 * Runs as a manual-transaction Revit external command that keeps the active UI document and
 * document, checks the plugin's license, records a usage statistic, and then opens the
 * schedule-suspension form modally with that document. If the license check rejects, it returns
 * Failed before any statistic is saved or the form is shown.
 */
using System;
using System.Net.Sockets;
using System.Windows;

using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.ApplicationServices;
using Torrefen;

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class CmdScheduleSuspension : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmCreateScheduleSuspension f1;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Main Revit application variable
            UIApplication uiApp = commandData.Application;
            // Today Active Revit UI-document
            uidoc = uiApp.ActiveUIDocument;
            // Main Revit application variable
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            // Main Document variable, represents the active Revit project
            doc = uidoc.Document;

            string pluginName = "MelreRa";
            var isAct = Torrefen.LicWorker.IsLicValid(pluginName);
            // The command continues only when the check returns 1, -1, 2 or 3; any other value
            // shows the activation dialog and returns Failed, e.g. 0 gives Abs 0, which is not 2
            // or 3, so it fails.
            if (Math.Abs(isAct) != 1)
            {
                if(isAct!=2 && isAct!=3)
                {
                    FActivateN fActivateN = new FActivateN(pluginName);
                    fActivateN.ShowDialog();
                    fActivateN.Dispose();
                    return Result.Failed;
                }
            }

            #region Statistic
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "4.Инженерка: Расстановка подвесов. Спецификация" });
            #endregion

            f1 = new FrmCreateScheduleSuspension(uidoc, doc);
            // Open modal window
            f1.ShowDialog();
            // Succeeded is returned once the modal form closes, whatever happened inside it.
            return Result.Succeeded; // Revit application status as a result of the plugin's operation
        }
    }
}
