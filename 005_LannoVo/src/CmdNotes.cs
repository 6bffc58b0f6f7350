/*
 * Revit command that takes the active document from the command data, builds a NotesManager around
 * the running application and reports Succeeded.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;


namespace LannoVo
{
  [Transaction(TransactionMode.Manual)]
  public class CmdNotes : IExternalCommand
  {
    private UIDocument uidoc;
    private Autodesk.Revit.DB.Document doc;

    public Autodesk.Revit.UI.Result Execute(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      UIApplication application = commandData.Application;
      this.uidoc = application.ActiveUIDocument;
      var doca = application.Application;
      this.doc = this.uidoc.Document;
      // The manager is not kept in a field; the command returns Succeeded right after constructing
      // it.
      NotesManager notesManager = new NotesManager(application);
      return Autodesk.Revit.UI.Result.Succeeded;
    }
  }
}
