/*
 * Revit command that checks the licence, logs one use of the pin tool and opens FrmPinElements
 * modally on the active document. Pinning happens inside the form; the command returns Succeeded
 * after the dialog closes, however it was closed.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Manual mode lets the form start its own transactions.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class PinElements : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmPinElements f1;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc = uidoc.Document;

            #region Лицензия
            string Name = "LannoVo";
            int num = Torrefen.LicWorker.IsLicValid(Name);
            // Continues only when num is 1, -1, 2 or 3; any other value shows the activation form
            // and the command fails.
            if (Math.Abs(num) != 1 & num != 2 & num != 3)
            {
                Torrefen.FActivateN fform = new Torrefen.FActivateN(Name);
                fform.ShowDialog();
                fform.Dispose();
                return Result.Failed;
            }

            #endregion

            ElriBex.StatPlugin sp = new ElriBex.StatPlugin();
            sp.dat = DateTime.Now.Date; // текущая дата
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Зарепить элементы";
            ElriBex.DBStat.SaveStatPlugin(sp);

            f1 = new FrmPinElements(doc);
            f1.ShowDialog();

                return Result.Succeeded;

        }
    }
}
