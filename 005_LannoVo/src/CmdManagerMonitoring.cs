using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Менеджер замониторенных элементов: немодальное окно документа (ManagerMonitoring)
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdManagerMonitoring : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            // Проверка активации
            int lic = Torrefen.LicWorker.IsLicValid("LannoVo");
            if (Math.Abs(lic) != 1 && lic != 2 && lic != 3)
            {
                Torrefen.FActivateN f = new Torrefen.FActivateN("LannoVo");
                f.ShowDialog();
                f.Dispose();
                return Result.Failed;
            }
            ElriBex.DBStat.SaveStatPlugin(new ElriBex.StatPlugin { dat = DateTime.Now.Date, cnt = 1, pluginname = "1.Общие: Менеджер мониторинга" });
            new ManagerMonitoring(commandData.Application);
            return Result.Succeeded;
        }
    }
}
