using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Torrefen;


namespace Torrefen
{
    /// <summary>
    /// команда, которая запускает окно активации программного продукта
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ShowLic : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            string plgname = "LannoVo";
            FActivateN frm = new FActivateN(plgname);
            frm.ShowDialog();
            frm.Dispose();

            return Result.Succeeded;
        }
    }
}
