/*
 * Revit command that only opens the holes manager: it stores the UI document and document in
 * fields, creates HolesManager with the application and returns Succeeded without opening a
 * transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Torrefen;
using Autodesk.Revit.DB;
namespace TorteVan

{
    [Transaction(TransactionMode.Manual)]

    public class CmdHoles : IExternalCommand
    {
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            //доступ и список отверстий
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;

            //Запуск диспетчера ***************************
            new HolesManager(uiapp);
            return Result.Succeeded;
        }

    }
}
