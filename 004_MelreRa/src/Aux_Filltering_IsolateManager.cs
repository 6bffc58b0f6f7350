/*
 * A Revit external command checks the subscription and records a usage statistic before it builds
 * an IsolateManager from the UI application. FormRequest is a single-slot request holder: Make
 * stores a code, and Take reads that code and clears it in one atomic step.
 */
using System.Windows.Forms;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;
using System;
using System.Threading;
using System.Xml.Serialization;
using Newtonsoft.Json;

// MelreRa
namespace MelreRa
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class CmdIsolateManager : IExternalCommand
    {
        UIDocument uidoc = null;
        Document doc = null;
        public Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            string progname = "MelreRa";
            // проверка подписки
            int rr = Torrefen.LicWorker.IsLicValid(progname);
            // Only the return values 1, -1, 2 and 3 let the command continue; any other value
            // shows the activation form and fails the command.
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
                pluginname = "4.Инженерка: Менеджер изоляции"
            };
            ElriBex.DBStat.SaveStatPlugin(stat);

            // The instance is not kept, and the command reports success as soon as the constructor
            // returns.
            var c = new IsolateManager(uiapp);
            return Result.Succeeded;

        }
    }
    public class FormRequest
    {
        private int m_request = 0;

        public int Take()
        {
            // The slot is reset to 0 as it is read, so each request is consumed once; 0 is
            // returned when nothing is pending.
            return Interlocked.Exchange(ref m_request, 0);
        }

        public void Make(int request)
        {
            Interlocked.Exchange(ref m_request, request);
        }

        public void Make(Enum request)
        {
            // Convert.ToInt32 stores the enum member's underlying number, so a member whose value
            // is 3 stores 3.
            Make(Convert.ToInt32(request));
        }
    }
}
