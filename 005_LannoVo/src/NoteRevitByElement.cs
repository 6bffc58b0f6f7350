/*
 * Revit command that attaches a note to a picked element or to a revision cloud. After the licence
 * check and a usage-statistics record, it asks for consent and lets the user pick an element. For
 * a cloud it collects the vertices, swaps the cloud for its owner view and deletes the cloud. The
 * form then receives the point string and the element or view id.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ElriBex;
using Torrefen;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LannoVo
{
  [Transaction(TransactionMode.Manual)]
  public class NoteRevitByElement : IExternalCommand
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
      // Only results 1, -1, 2 and 3 let the command continue; any other value opens the activation
      // form and returns Failed.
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
      // The statistic is saved before the consent check, so a run the user declines is still
      // counted.
      DBStat.SaveStatPlugin(statPlugin);
      if (!HelpCreateNotes.CheckFirstRun())
        return Autodesk.Revit.UI.Result.Succeeded;
      Element element;
      try
      {
        // PickObject throws when the user cancels, which the catch turns into a message and a
        // normal exit.
        element = this.doc.GetElement(this.uidoc.Selection.PickObject(ObjectType.Element, TR.GT("Выберите элемент или пометочное облачко")));
      }
      catch
      {
        System.Windows.Forms.MessageBox.Show(TR.GT("Не был выбран элемент!"));
        return Autodesk.Revit.UI.Result.Succeeded;
      }
      string point = string.Empty;
      if (element is RevisionCloud)
      {
        RevisionCloud revisionCloud = element as RevisionCloud;
        foreach (Curve sketchCurve in revisionCloud.GetSketchCurves())
        {
          if (sketchCurve is Line)
          {
            // For a line, Tessellate gives its two end points, so a four-edge cloud yields eight
            // points with each corner listed twice. They are joined as X/Y/Z;X/Y/Z in the current
            // culture's number format.
            IList<XYZ> source = sketchCurve.Tessellate();
            for (int index = 0; index < source.Count; ++index)
            {
              XYZ xyz = source[index];
              point = !string.IsNullOrEmpty(point) ? point + ";" + xyz.X.ToString() + "/" + xyz.Y.ToString() + "/" + xyz.Z.ToString() : xyz.X.ToString() + "/" + xyz.Y.ToString() + "/" + xyz.Z.ToString();
            }
          }
          else
          {
            // An arc or any other curve ends the command before the cloud is deleted or the form
            // opens.
            System.Windows.Forms.MessageBox.Show(TR.GT("Для работы плагина в пометочном облачке должны быть только прямые линии в эскизе!"));
            return Autodesk.Revit.UI.Result.Succeeded;
          }
        }
        // From here the note targets the cloud's owner view, and the cloud is removed so that only
        // the stored points remain.
        element = this.doc.GetElement(element.OwnerViewId);
        using (Transaction transaction = new Transaction(this.doc))
        {
          transaction.Start("LannoVo" + TR.GT(" Удаление пометочного облачка"));
          this.doc.Delete(revisionCloud.Id);
          transaction.Commit();
        }
      }
      this.f1 = new FrmNoteRevitByPoint(this.doc, point, element.Id);
      this.f1.ShowDialog();
      return Autodesk.Revit.UI.Result.Succeeded;
    }
  }
}
