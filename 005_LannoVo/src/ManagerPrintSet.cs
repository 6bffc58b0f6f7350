using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Менеджер наборов печати: порядок и состав листов набора, удаление наборов
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ManagerPrintSet : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Менеджер наборов" });

            FrmManagerPrintSet f1 = new FrmManagerPrintSet(doc);
            if (f1.ShowDialog() != DialogResult.OK || f1.cbxSets.SelectedIndex < 0) return Result.Cancelled;
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Менеджер наборов"));
                CreatePrintSet.Create(doc, f1.cbxSets.Text, f1.lbSheets.Items.Cast<ViewSheet>().ToList());
                t.Commit();
            }
            return Result.Succeeded;
        }
    }
}
