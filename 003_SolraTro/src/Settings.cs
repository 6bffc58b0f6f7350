/*
 * Revit external command that only shows FrmSettings as a modal dialog. Execute waits until the
 * dialog closes and then always returns Succeeded, so nothing chosen in the form changes the
 * command result. With manual transaction mode, Revit opens no transaction for the command.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.UI.Events;
using Autodesk.Revit.ApplicationServices;
using System.Windows.Forms;

namespace SolraTro
{
  [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
  public class Settings : IExternalCommand
  {
    //--------------------------------------------------
    private UIDocument uidoc;
    private FrmSettings f1;
    //--------------------------------------------------
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      UIApplication uiapp = commandData.Application;
      uidoc = uiapp.ActiveUIDocument;

      //-------------------------------------
      f1 = new FrmSettings();
      f1.ShowDialog();
      //-------------------------------------
      return Result.Succeeded;
    }
  }//class
}
