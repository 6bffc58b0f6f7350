using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

namespace LannoVo
{
    /// <summary>
    /// Пакетная синхронизация или сохранение открытых документов, по выбору - их закрытие и выход из Revit
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class TotalSync : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Сохранить все" });

            TotalSyncFrm f1 = new TotalSyncFrm(uiapp);
            if (f1.ShowDialog() != System.Windows.Forms.DialogResult.OK) return Result.Cancelled;
            List<string> titles = f1.chlbxDocs.CheckedItems.Cast<string>().Concat(f1.chlbxFamilies.CheckedItems.Cast<string>()).ToList();
            List<string> errors = SaveDocuments(uiapp, titles, f1.chbxSynk.Checked, f1.chbxCloseDoc.Checked);
            if (errors.Count > 0)
                TaskDialog.Show(TR.GT("Внимание!"), string.Join(Environment.NewLine, errors));
            // Закрыть Revit можно, только когда выбраны все документы
            if (f1.chbxCloseRevit.Visible && f1.chbxCloseRevit.Checked)
                uiapp.PostCommand(RevitCommandId.LookupPostableCommandId(PostableCommand.ExitRevit));
            return Result.Succeeded;
        }

        /// <summary>
        /// Синхронизация (совместные) или сохранение документов с заголовками titles; возвращает ошибки по документам
        /// </summary>
        public static List<string> SaveDocuments(UIApplication uiapp, List<string> titles, bool synk, bool close)
        {
            List<string> errors = new List<string>();
            EventHandler<DialogBoxShowingEventArgs> dialogs = (s, a) => WorkerWindows.UiAppOnDialogBoxShowing(s, a, uiapp.Application);
            uiapp.DialogBoxShowing += dialogs;
            Document active = uiapp.ActiveUIDocument?.Document;
            foreach (Document doc in uiapp.Application.Documents.Cast<Document>().Where(x => !x.IsLinked && titles.Contains(x.Title)).ToList())
            {
                try
                {
                    if (synk && doc.IsWorkshared)
                    {
                        TransactWithCentralOptions transact = new TransactWithCentralOptions();
                        transact.SetLockCallback(new SynchLockCallback());
                        SynchronizeWithCentralOptions options = new SynchronizeWithCentralOptions();
                        options.SetRelinquishOptions(new RelinquishOptions(true));
                        doc.SynchronizeWithCentral(transact, options);
                    }
                    else
                        doc.Save();
                    // активный документ Revit закрыть не даёт
                    if (close && doc != active)
                        doc.Close(false);
                }
                catch (Exception ex)
                {
                    errors.Add(doc.Title + ": " + ex.Message);
                }
            }
            uiapp.DialogBoxShowing -= dialogs;
            return errors;
        }
    }
}
