using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace MelreRa
{
    /// <summary>
    /// Менеджер открытых концов элементов инженерных систем: немодальное окно OpenConManager
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class CmdOpenCon : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;

            string progname = "MelreRa";
            int rr = Torrefen.LicWorker.IsLicValid(progname);
            if (Math.Abs(rr) != 1 && rr != 2 && rr != 3)
            {
                Torrefen.FActivateN newForm = new Torrefen.FActivateN(progname);
                newForm.ShowDialog();
                newForm.Dispose();
                return Result.Failed;
            }

            var stat = new ElriBex.StatPlugin()
            {
                dat = DateTime.Now.Date,
                cnt = 1,
                pluginname = "4.Инженерка: Открытые коннекторы"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            var c = new OpenConManager(uiapp);
            return Result.Succeeded;
        }
    }
}
