/*
 * Revit command that hands the active document to a FrmIOSSetting form and shows it modally.
 */
using Autodesk.Revit.UI;
using Autodesk.Revit.DB;

namespace MelreRa
{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class IOSSetting : IExternalCommand
    {
        UIDocument uidoc;
        Document doc;
        FrmIOSSetting f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            var uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            var app = uiapp.Application;
            doc = uidoc.Document;
            f1 = new FrmIOSSetting(doc);
            // ShowDialog blocks until the form closes, and Succeeded is returned whatever the user
            // did in it.
            f1.ShowDialog();
            return Result.Succeeded;
        }
    }
}
