/*
 * Revit command that gates itself on the Torrefen module licence, logs one usage record for
 * today's date, and then opens the sleeve schedule form modally on the active document.
 */
using System;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using ListView = System.Windows.Controls.ListView;

namespace MelreRa
{
    [Transaction(TransactionMode.Manual)]
    public class CmdScheduleSleeves : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmScheduleSleeves f1;


        #region Выполнить
        public Result Execute(ExternalCommandData commandData, ref string message,
            ElementSet elements)
        {

            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;


            const string moduleName = "MelreRa";
            int slav = Torrefen.LicWorker.IsLicValid(moduleName);
            // Any licence result other than 1, -1, 2 or 3 shows the activation dialog modally and
            // disposes it. The command then ends as failed, so neither the statistics nor the
            // schedule form are reached.
            if (Math.Abs(slav) != 1 && slav != 2 && slav != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN(moduleName);
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }

            //Сбор статистики
            ElriBex.StatPlugin StatPlugin = new ElriBex.StatPlugin();
            StatPlugin.dat = DateTime.Now.Date;
            StatPlugin.cnt = 1;
            StatPlugin.pluginname = "4.Инженерка: Гильзы и проходки. Спецификация";
            ElriBex.DBStat.SaveStatPlugin(StatPlugin);

            // The form gets both the UI document and the document. ShowDialog blocks until the
            // form closes, and the command then reports success whatever happened in it.
            f1 = new FrmScheduleSleeves(uidoc, doc);
            f1.ShowDialog();

            return Result.Succeeded;
        }
        #endregion

    }

}
