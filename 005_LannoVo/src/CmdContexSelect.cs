/*
 * Runs as a manual-transaction Revit command that checks the value from LicWorker.IsLicValid,
 * records a StatPlugin entry and then hands over to ContexSelectManager, which opens the modeless
 * context-selection window. FormRequest is a thread-safe slot that holds one pending request id.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Threading;
using Autodesk.Revit.DB.Analysis;
using Forms = System.Windows.Forms;
using Autodesk.Revit.UI.Events;
using Point = Autodesk.Revit.DB.Point;
using Rectangle = System.Drawing.Rectangle;
using Autodesk.Revit.DB.Mechanical;
using Torrefen;
using System.Windows.Forms;
using ElriBex;

namespace LannoVo
{
    [Transaction(TransactionMode.Manual)]
    public class CmdContexSelect : IExternalCommand
    {
        private UIDocument uidoc;
        private Document doc;




        public Autodesk.Revit.UI.Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            UIApplication UIapp = commandData.Application;
            uidoc = UIapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = UIapp.Application;
            doc = uidoc.Document;



            string FuncName = "LannoVo";
            int res = LicWorker.IsLicValid(FuncName);
            // Codes 1, -1, 2 and 3 let the command run. Any other value shows the FActivateN
            // dialog and returns Failed before anything is recorded.
            if (Math.Abs(res) != 1 && res != 2 && res != 3)
            {
                FActivateN f1 = new FActivateN(FuncName);
                f1.ShowDialog();
                f1.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }


            StatPlugin sp = new StatPlugin();
            sp.dat = DateTime.Now.Date;
            sp.cnt = 1;
            sp.pluginname = "1.Общие: Контексный фильтр";
            DBStat.SaveStatPlugin(sp);



            // The manager is not kept, and its window stays open after Execute returns Succeeded.
            ContexSelectManager csm = new ContexSelectManager(UIapp);

            return Autodesk.Revit.UI.Result.Succeeded;
        }


       
    }





    public class FormRequest
    {
        public int Take()
        {
            // The value is read and reset to none in one atomic step, so each request is taken
            // only once. Make overwrites any pending value, so only the latest request survives.
            return Interlocked.Exchange(ref m_request, (int)RequestIdContexSelect.none);
        }

        public void Make(int request)
        {
            Interlocked.Exchange(ref m_request, request);
        }

        private int m_request = (int)RequestIdContexSelect.none;
    }


}
