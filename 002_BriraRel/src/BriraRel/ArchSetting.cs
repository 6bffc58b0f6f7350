/*
 * Revit external command that takes the active document from the command data and opens the
 * architecture settings form on it as a modal dialog.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace BriraRel
{
    //TransactionMode.Manual
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class ArchSetting : Autodesk.Revit.UI.IExternalCommand
    {

        private UIDocument uidoc;
        private Document doc;

        FrmArchSetting f2;
        public Result Execute(Autodesk.Revit.UI.ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            Autodesk.Revit.UI.UIApplication uiApp = commandData.Application;

            uidoc = uiApp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiApp.Application;
            doc = uidoc.Document;


            f2 = new FrmArchSetting(doc,"");

            // ShowDialog blocks until the form closes, so the command finishes only afterwards.
            f2.ShowDialog();


            // Succeeded is returned however the dialog was closed.
            return Autodesk.Revit.UI.Result.Succeeded;
        }
    }
}
