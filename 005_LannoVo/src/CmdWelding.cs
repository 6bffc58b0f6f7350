/*
 * Runs as a Revit external command that checks the license and shows an activation dialog when the
 * check fails. On success it records one usage entry for the current day and then passes the
 * application to a new WeldingManager.
 */
using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.Attributes;

namespace LannoVo
{
    /// <summary>
    /// Manual mode gives the command no automatic transaction, so any model change must open and
    /// commit its own Transaction.
    /// </summary>
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class CmdWelding : IExternalCommand
    {
        private Autodesk.Revit.UI.UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;



        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            string lannoVo = "LannoVo";
            int errLic = Torrefen.LicWorker.IsLicValid(lannoVo);
            // Codes 1, -1, 2 and 3 let the command continue. Any other code shows the activation
            // form and then returns Failed, because errLic can never equal 1 inside this block.
            if (Math.Abs(errLic) != 1) if ((errLic != 2) && (errLic != 3))
                {
                    Torrefen.FActivateN frm = new Torrefen.FActivateN(lannoVo);
                    frm.ShowDialog();  //вызываем FActivate
                    frm.Dispose();
                    if (!(errLic == 1)) return Result.Failed;
                }
            ElriBex.StatPlugin plugins = new ElriBex.StatPlugin();
            // Only the date is kept and the count is 1, so each run saves one entry for that day
            // under the plugin name.
            plugins.dat = DateTime.Now.Date;
            plugins.cnt = 1;
            plugins.pluginname = "1.Общие: СПДС.Сварка";
            ElriBex.DBStat.SaveStatPlugin(plugins);
            // The instance is not kept, and Succeeded is returned as soon as its constructor
            // returns.
            WeldingManager weldingManager = new WeldingManager(uiapp);
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
