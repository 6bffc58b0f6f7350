using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using BriraRel;
using ElriBex;

namespace Torrefen
{
    #region Команда ShowLic

    [Transaction(TransactionMode.Manual)]
    public class ShowLic : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            string plugin = "BriraRel";
            using (var f=new FActivateN(plugin))
            {
                f.ShowDialog();
            }
            return Result.Succeeded;
        }
    }

    #endregion
}
