/*
 * Revit command that attaches a note to a picked point in the active view. It runs the same
 * licence, statistics and consent steps as the element command and gives section and elevation
 * views a work plane. It then asks for a point and opens the note form with the point text and the
 * active view's id.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using System;
using System.Windows.Forms;

namespace LannoVo
{
  [Transaction(TransactionMode.Manual)]
  public class NoteRevitByPoint : IExternalCommand
  {
    private UIDocument uidoc;
    private Autodesk.Revit.DB.Document doc;
    private FrmNoteRevitByPoint f1;

    public Autodesk.Revit.UI.Result Execute(
      ExternalCommandData commandData,
      ref string message,
      ElementSet elements)
    {
      UIApplication application = commandData.Application;
      this.uidoc = application.ActiveUIDocument;
      Autodesk.Revit.ApplicationServices.Application application1 = application.Application;
      this.doc = this.uidoc.Document;
      string nameplug = "LannoVo";
      int num = LicWorker.IsLicValid(nameplug);
      if (Math.Abs(num) != 1 && num != 2 && num != 3)
      {
        FActivateN fActivateN = new FActivateN(nameplug);
        fActivateN.ShowDialog();
        fActivateN.Dispose();
        return Autodesk.Revit.UI.Result.Failed;
      }
      StatPlugin statPlugin = new StatPlugin();
      statPlugin.dat = new DateTime?(System.DateTime.Now.Date);
      statPlugin.cnt = 1;
      statPlugin.pluginname = "1.Общие: Создание пометки";
      DBStat.SaveStatPlugin(statPlugin);
      if (!HelpCreateNotes.CheckFirstRun())
        return Autodesk.Revit.UI.Result.Succeeded;
      Autodesk.Revit.DB.View activeView = this.doc.ActiveView;
      SketchPlane sketchPlane = null;
      // Sections and elevations get a new plane that faces the view and passes through its origin,
      // made active so PickPoint has a plane to place the click on; other view types are left as
      // they are.
      if (activeView.ViewType == ViewType.Section || activeView.ViewType == ViewType.Elevation)
      {
        using (Transaction transaction = new Transaction(this.doc))
        {
          transaction.Start("LannoVo" + TR.GT(" Изменение рабочей плоскости"));
          sketchPlane = SketchPlane.Create(this.doc, Plane.CreateByNormalAndOrigin(this.doc.ActiveView.ViewDirection, this.doc.ActiveView.Origin));
          if (sketchPlane == null)
          {
            System.Windows.Forms.MessageBox.Show(TR.GT("Не выбрана рабочя плоскость. Проверьте активную рабочую плоскость"));
            return Autodesk.Revit.UI.Result.Succeeded;
          }
          this.doc.ActiveView.SketchPlane = sketchPlane;
          transaction.Commit();
        }
      }
      try
      {
        XYZ xyz = this.uidoc.Selection.PickPoint();
        // For example, a point at (1.5, 2, 0) gives "1.5/2/0" under a culture that uses a dot as
        // decimal separator.
        string str = xyz.X.ToString() + "/" + xyz.Y.ToString() + "/" + xyz.Z.ToString();
        this.f1 = new FrmNoteRevitByPoint(this.doc, str, activeView.Id);
        this.f1.ShowDialog();
      }
      catch
      {
        // Reached when PickPoint is cancelled or anything else in the block throws; the command
        // still returns Succeeded.
        System.Windows.Forms.MessageBox.Show(TR.GT("Не была указана точка!"));
        return Autodesk.Revit.UI.Result.Succeeded;
      }
      return Autodesk.Revit.UI.Result.Succeeded;
    }
  }
}
