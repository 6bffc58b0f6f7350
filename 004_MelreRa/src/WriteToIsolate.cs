/*
 * Entry command that checks a result from Torrefen.LicWorker, records a usage entry and then hands
 * off to WriteToIsolateManager. The manager shows or focuses the modeless form and returns at
 * once, and the model is edited later by the event handler.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;

namespace MelreRa
{
    /// <summary>
    /// In manual mode this command opens no transaction; the handler starts its own when the
    /// request runs.
    /// </summary>
    [TransactionAttribute(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class WriteToIsolate : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmWriteToIsolate f1;


        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            // Проверка лицензии
            string name = "MelreRa";
            int qq = Torrefen.LicWorker.IsLicValid(name);
            // Math.Abs lets both -1 and 1 through, along with 2 and 3. Any other result shows the
            // activation form and fails the command.
            if (Math.Abs(qq) != 1 && qq != 2 && qq != 3)
            {
                Torrefen.FActivateN frm = new Torrefen.FActivateN(name);
                frm.ShowDialog();
                frm.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }

            // =============================================================================
            //  Статистика
            // =============================================================================
            ElriBex.StatPlugin stat = new ElriBex.StatPlugin();
            stat.dat = DateTime.Now.Date;
            stat.cnt = 1;
            stat.pluginname = "4.Инженерка: Запись в изоляцию";

             ElriBex.DBStat.SaveStatPlugin(stat);

            // The manager is not kept here. The OK button's Click delegate holds a reference to it
            // while the form is open.
            WriteToIsolateManager wtoim = new WriteToIsolateManager(uiapp);

            return Result.Succeeded;

        }

    }
}
