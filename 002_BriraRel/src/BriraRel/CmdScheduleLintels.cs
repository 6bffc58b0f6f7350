using System;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    /// <summary>
    /// Спецификации на перемычки: окно FrmCreateScheduleLintel создает спецификацию и обновляет семейства и массу перемычек
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdScheduleLintels : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            UIDocument uidoc = uiapp.ActiveUIDocument;
            Document doc = uidoc.Document;
            string pluginName = "BriraRel";
            int n = Torrefen.LicWorker.IsLicValid(pluginName);
            if (Math.Abs(n) != 1 && n != 2 && n != 3)
            {
                Torrefen.FActivateN fac = new Torrefen.FActivateN(pluginName);
                fac.ShowDialog();
                fac.Dispose();
                return Result.Failed;
            }
            ElriBex.StatPlugin s = new ElriBex.StatPlugin();
            s.dat = DateTime.Now.Date;
            s.cnt = 1;
            s.pluginname = "2.Архитектура: Перемычки.Спецификации на перемычки";
            ElriBex.DBStat.SaveStatPlugin(s);

            FrmCreateScheduleLintel f1 = new FrmCreateScheduleLintel(uidoc, doc, uiapp);
            f1.ShowDialog();
            return Result.Succeeded;
        }
    }
}
