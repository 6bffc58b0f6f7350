/*
 * Runs a Revit command that batch-exports chosen models to Navisworks NWC files. Execute checks
 * the license, stores a usage record and shows FrmExportNavis modally; the export itself runs in
 * Ok_Click when the form's OK button is clicked. Ok_Click builds one set of export options from
 * the form and subscribes handlers that answer Revit dialogs. It then opens each checked model,
 * exports it through ExportToNwcByView, releases ownership and closes it, and afterwards opens the
 * output folders and shows a failure report. The fields f1, uiapp and app are set in Execute and
 * read by the handlers.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Events;

using System.IO;
using System;
using System.Diagnostics;

namespace SolraTro
{
  [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
  public class ExportNavis : IExternalCommand
  {
    //--------------------------------------------------
    private UIDocument uidoc;
    private Autodesk.Revit.ApplicationServices.Application app = null;
    private Autodesk.Revit.UI.UIApplication uiapp = null;
    private Document doc;
    //--------------------------------------------------
    private FrmExportNavis f1;
    //--------------------------------------------------
    public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
    {
      uiapp = commandData.Application;
      uidoc = uiapp.ActiveUIDocument;
      app = uiapp.Application;
      //-------------------------------------
      string productname = "DorriTia_Bim";
      int itog = Torrefen.LicWorker.IsLicValid(productname);
      // Result codes -1, 1, 2 and 3 count as licensed; any other value shows the activation form
      // and the command returns Failed.
      if (Math.Abs(itog) == 1 || itog==2 || itog==3)
      {
        ElriBex.StatPlugin st = new ElriBex.StatPlugin();
        st.dat = DateTime.Now.Date;
        st.cnt = 1;
        st.pluginname = "5.BIM: Выгрузка в Navisworks";
        ElriBex.DBStat.SaveStatPlugin(st);
        //дальше запускаем всю бодягу
        f1 = new FrmExportNavis(app);
        // The handler is attached before ShowDialog, so the export runs while the modal form is
        // open, and Execute returns Succeeded only after the form closes, whatever the export
        // outcome.
        f1.btnOk.Click += new System.EventHandler(Ok_Click);
        f1.ShowDialog();
        return Result.Succeeded;
      }//itog
      Torrefen.FActivateN f = new Torrefen.FActivateN(productname);
      f.ShowDialog();
      f.Dispose();
      return Result.Failed;
    }
    private void Ok_Click(object sender, EventArgs e)
    {

      NavisworksExportOptions NaxExp = new NavisworksExportOptions();
      NaxExp.ExportLinks = false;
      if (f1.cbx2.Checked)
      {
        NaxExp.ExportLinks = true;
      }
      NaxExp.Coordinates = NavisworksCoordinates.Shared;
      // Choices are compared with TR.GT-translated labels, so matching follows the current UI
      // language; any other text keeps Shared coordinates.
      if(f1.cmb1.Text == TR.GT("Внутренние для проекта"))
      {
        NaxExp.Coordinates = NavisworksCoordinates.Internal;
      }
      NaxExp.ExportRoomGeometry = false;
      if (f1.cbx3.Checked)
      {
        NaxExp.ExportRoomGeometry = true;
      }
      NaxExp.ExportRoomAsAttribute = false;
      if (f1.cbx4.Checked)
      {
        NaxExp.ExportRoomAsAttribute = true;
      }
      // If the text matches neither label, ExportScope keeps its NavisworksExportOptions default.
      if (f1.cbxExport.Text == TR.GT("Вид"))
        NaxExp.ExportScope = NavisworksExportScope.View;
      if (f1.cbxExport.Text == TR.GT("Целый проект"))
        NaxExp.ExportScope = NavisworksExportScope.Model;

      if (f1.chbxConvertElementProperties.Checked)
        NaxExp.ConvertElementProperties = true;
      else
        NaxExp.ConvertElementProperties = false;
      double coeff;
      // Unparsable text leaves coeff at 0, and that 0 is assigned as the faceting factor.
      double.TryParse(f1.tbxCoeffFaset.Text, out coeff);
      NaxExp.FacetingFactor = coeff;
      if (f1.chbxDivideFileIntoLevels.Checked)
        NaxExp.DivideFileIntoLevels = true;
      else
        NaxExp.DivideFileIntoLevels = false;
      if (f1.chbxExportUrls.Checked)
        NaxExp.ExportUrls = true;
      else
        NaxExp.ExportUrls = false;
      if (f1.chbxFindMissingMaterials.Checked)
        NaxExp.FindMissingMaterials = true;
      else
        NaxExp.FindMissingMaterials = false;
      if (f1.chbxExportElementIds.Checked)
        NaxExp.ExportElementIds = true;
      else
        NaxExp.ExportElementIds = false;
      if (f1.chbxExportParts.Checked)
        NaxExp.ExportParts = true;
      else
        NaxExp.ExportParts = false;

      OpenOptions newOpt = new OpenOptions();
      // Empty pieces are dropped but spaces are kept, so "A, B,," gives "A" and " B".
      List<string> ListWorksets = f1.tbx3.Text.Split(new char[] { ',' }).ToList().Where(x => !string.IsNullOrEmpty(x)).ToList();
      var checkList = f1.chlbxModels.CheckedItems;

      // The handlers stay attached for the whole batch. Each += is matched by a -= below and in
      // UnsubscribeDialogHandlers, and because UiAppOnDialogBoxShowing is added twice, it runs
      // twice per dialog.
      uiapp.DialogBoxShowing += MyDialogBoxShowingEventHandler;
      uiapp.DialogBoxShowing += UiAppOnDialogBoxShowing;
      uiapp.DialogBoxShowing += UiAppOnDialogBoxShowing;

      DetachFromCentralOption dfc = DetachFromCentralOption.DoNothing;
      if (f1.chbxDetachModel.Checked)
        dfc = DetachFromCentralOption.DetachAndPreserveWorksets;

      List<string> ListFailedModel = new List<string>();
      int itogErorCount = 0;
      // Index i addresses both ListInfoExportModelNavis and the chlbxModels items, so the two
      // lists must stay in the same order.
      for (int i = 0; i < f1.ListInfoExportModelNavis.Count; i++)
      {
        InfoExportModelNavis modelf = f1.ListInfoExportModelNavis[i];
        if (modelf.existModel == false)
          continue;
        if (f1.chlbxModels.GetItemChecked(i) == false)
          continue;
        string nameFile = modelf.nameModel;
        nameFile = WorkWithModelHelp.EnsureRvtExtension(nameFile);
        var pathFile = modelf.pathModel;
        var pathToExport = modelf.pathToExport;
        var buf = f1.chlbxModels.Items[i];

        bool pwgood = false;
        // Counted before the attempt, so the report total includes models that later fail.
        itogErorCount++;
        try
        {
          // OpenDoc sets pwgood by reference, and that value decides below whether ownership is
          // relinquished.
          Document newDoc = WorkWithModelHelp.OpenDoc(pathFile, nameFile, uiapp, f1.cbxCloseWorksets.Checked, false, ListWorksets, dfc, ref pwgood, f1.chbxUnloadLinksWhileOpen.Checked, uidoc);
          string nameDoc = nameFile.Replace(".rvt", "");
          if (!string.IsNullOrEmpty(f1.ListInfoExportModelNavis[i].newName))
            nameDoc = f1.ListInfoExportModelNavis[i].newName;
          string exWiewName = f1.tbx2.Text;
          if (f1.cbxExport.Text == TR.GT("Вид"))
          {
            if ((exWiewName == null || exWiewName == "") && f1.ListInfoExportModelNavis[i].ListNameViews.Count == 0)
            {
              MessageBox.Show(TR.GT("Не задано имя вида выгрузки в NWC для ммодели " + nameFile));
              ListFailedModel.Add(nameFile);
              // The model is closed and the loop goes on with the next model.
              newDoc.Close(false);
              continue;
            }
          }
          int itog = 0;
          // One configured view exports under nameDoc, and several export as nameDoc_viewName
          // each. With none, the name typed in tbx2 is used.
          if (f1.ListInfoExportModelNavis[i].ListNameViews.Count != 0)
          {
            if (f1.ListInfoExportModelNavis[i].ListNameViews.Count == 1)
            {
              var viewName = f1.ListInfoExportModelNavis[i].ListNameViews[0];
              ExportToNwcByView(newDoc, viewName, NaxExp, ref itog, pathToExport, nameDoc, ref ListFailedModel);
              if (itog == 1)
              {
                // itog 1 means ExportToNwcByView has already closed newDoc, so the batch stops
                // here: the remaining models, folder opening and report are skipped.
                UnsubscribeDialogHandlers();
                return;
              }
            }
            else
            {
              foreach (var viewName in f1.ListInfoExportModelNavis[i].ListNameViews)
              {
                ExportToNwcByView(newDoc, viewName, NaxExp, ref itog, pathToExport, nameDoc + "_" + viewName, ref ListFailedModel);
                if (itog == 1)
                {
                  UnsubscribeDialogHandlers();
                  return;
                }
              }
            }
          }
          else
          {
            ExportToNwcByView(newDoc, exWiewName, NaxExp, ref itog, pathToExport, nameDoc, ref ListFailedModel);
            if (itog == 1)
            {
              UnsubscribeDialogHandlers();
              return;
            }
          }//else

          try
          {
            // Errors while relinquishing are ignored so that the model still gets closed below.
            if (pwgood)
            {
              WorksharingUtils.RelinquishOwnership(newDoc, new RelinquishOptions(true), new TransactWithCentralOptions());
            }
          }
          catch
          {

          }//try

          if (f1.chbxUnloadLinksWhileOpen.Checked)
          {
            WorkWithModelHelp.CloseDoc(newDoc, uiapp);
            try
            {
              //переоткрыл открыл для того чтобы установить старые ссылки!
              newDoc = WorkWithModelHelp.OpenDoc(pathFile, nameFile, uiapp, true, true, new List<string>(), DetachFromCentralOption.DoNothing, ref pwgood, false, uidoc);
              WorksharingUtils.RelinquishOwnership(newDoc, new RelinquishOptions(true), new TransactWithCentralOptions());
              newDoc.Close(false);
            }
            catch
            {

            }//try
          }//if
          else
            newDoc.Close(false);
        }
        catch
        {
          // Any exception from opening, exporting or closing marks the model as failed, and the
          // loop moves on to the next model.
          ListFailedModel.Add(nameFile);
        }
      }
      uiapp.DialogBoxShowing -= MyDialogBoxShowingEventHandler;
      uiapp.DialogBoxShowing -= UiAppOnDialogBoxShowing;
      uiapp.DialogBoxShowing -= UiAppOnDialogBoxShowing;

      try
      {
        TempBufferDoc.CloseIfOpen(uiapp, false);
      }
      catch
      {
      }

      if (f1.chbxOpenFolders.Checked)
      {
        // Only models whose name is among the checked items contribute, and Distinct opens each
        // export folder once even when several models share it.
        List<string> ListDirectionsExport = f1.ListInfoExportModelNavis.Where(x => checkList.Contains(x.nameModel)).Select(x => x.pathToExport).Distinct().ToList();
        if (ListDirectionsExport.Count > 0)
        {
          foreach (var dir in ListDirectionsExport)
          {
            try
            {
              Process.Start(dir);
            }
            catch
            {

            }//try            
          }//foreach
        }//if
      }


      if (f1.chbxShowReport.Checked)
      {
        // The report gets the failed names and the number of attempted models.
        FrmReportExport f2 = new FrmReportExport(ListFailedModel, itogErorCount);
        f2.ShowDialog();
      }
    }
    /// <summary>
    /// Must mirror the subscriptions in Ok_Click, including the doubled one, so that no handler
    /// stays attached after an early return.
    /// </summary>
    private void UnsubscribeDialogHandlers()
    {
      uiapp.DialogBoxShowing -= MyDialogBoxShowingEventHandler;
      uiapp.DialogBoxShowing -= UiAppOnDialogBoxShowing;
      uiapp.DialogBoxShowing -= UiAppOnDialogBoxShowing;
    }
    /// <summary>
    /// Exports one open document. error becomes 1 only on the paths that also close newDoc; a
    /// missing view or a bad folder only records nameFile as failed and leaves the document open
    /// for the caller.
    /// </summary>
    private void ExportToNwcByView(Document newDoc, string viewName, NavisworksExportOptions NaxExp, ref int error, string pathToExport, string nameFile, ref List<string> ListFailedModel)
    {
      if (f1.cbxExport.Text == TR.GT("Вид"))
      {
        // Only non-template 3D views are searched, and the first exact, case-sensitive name match
        // wins. In Model scope no view is looked up and viewName goes unused.
        var viewsCollector = (from View3D x in new FilteredElementCollector(newDoc).OfClass(typeof(View3D)) where x.IsTemplate == false select x).ToList();
        int itogFind = 0;
        Autodesk.Revit.DB.View view = null;
        foreach (var viewI in viewsCollector)
        {
          if (viewI.Name == viewName)
          {
            NaxExp.ViewId = viewI.Id;
            view = viewI as Autodesk.Revit.DB.View;
            itogFind = 1;
            break;
          }
        }//foreach

        if (itogFind == 0)
        {
          MessageBox.Show(TR.GT("В документе ") + newDoc.Title + TR.GT(" не найден вид ") + viewName);
          ListFailedModel.Add(nameFile);
          return;
        }
      }//cbxExport
      bool isAvailable = OptionalFunctionalityUtils.IsNavisworksExporterAvailable();
      if (string.IsNullOrEmpty(pathToExport))
      {
        MessageBox.Show(TR.GT("Не указан путь для выгрузки NWC!"));
        ListFailedModel.Add(nameFile);
      }
      else if (!Directory.Exists(pathToExport))
      {
        MessageBox.Show(TR.GT("Не был найден путь для выгрузки ") + pathToExport);
        ListFailedModel.Add(nameFile);
      }
      else
      {
        try
        {
          // With several project locations, each one is made active in its own transaction and
          // exported as nameFile_locationName; with one location there is a single plain export.
          if (f1.chbxSeparateSite.Checked)
          {
            var projectLoc = (from ProjectLocation x in newDoc.ProjectLocations select x).ToList();
            if (projectLoc.Count > 1)
            {

              foreach (var location in projectLoc)
              {
                try
                {
                  using (Transaction transGen = new Transaction(newDoc))
                  {
                    transGen.Start("DorriTia_Bim" + TR.GT(" Изменение площадки"));
                    newDoc.ActiveProjectLocation = location;
                    transGen.Commit();
                  }
                }
                catch
                {
                  MessageBox.Show(TR.GT("Не получилось изменить площадку в модели " + nameFile));
                  error = 1;
                  // This close is why the caller must stop on error 1 rather than touch newDoc
                  // again.
                  newDoc.Close(false);
                  return;
                }
                newDoc.Export(pathToExport, nameFile + "_" + location.Name, NaxExp);
              }//colll
            }
            else
            {
              newDoc.Export(pathToExport, nameFile, NaxExp);
            }//if colloc
          }
          else
          {
            newDoc.Export(pathToExport, nameFile, NaxExp);
          }//checkbox
        }
        catch
        {
          // An export exception, including one raised inside the location loop, shows two
          // messages, opens the Autodesk viewers page and closes the document.
          MessageBox.Show(TR.GT("Не удалось выгрузить в NWC модель "+nameFile+". Проверьте, установлен ли у Вас экспортер в NWC."));
          var result =MessageBox.Show(TR.GT("Сейчас в браузере откроется окно, где Вы сможете скачать последнюю версию плагина от Autodesk для экспорта в NWC"));

          HelpForms.btnYouTube_Click("https://www.autodesk.com/products/navisworks/3d-viewers");
          error = 1;
          newDoc.Close(false);
        }
      }
    }
    #region
    /// <summary>
    /// For a task dialog with text, tries result codes 1, 2, 0, 32 and 8 in that order, moving on
    /// only when OverrideResult throws; other dialog types are left alone.
    /// </summary>
    public void MyDialogBoxShowingEventHandler(object sender, DialogBoxShowingEventArgs args)
    {

      TaskDialogShowingEventArgs eventArguments = args as TaskDialogShowingEventArgs;
      if (eventArguments != null)
      {
        // If the message is not empty, then we need to dismiss it
        if (!string.IsNullOrEmpty(eventArguments.Message))
        {
          try
          {
            args.OverrideResult(1);
          }
          catch
          {
            try
            {
              args.OverrideResult(2);
            }
            catch
            {
              try
              {
                args.OverrideResult(0);
              }
              catch
              {
                try
                {
                  args.OverrideResult(32);
                }
                catch
                {
                  try
                  {
                    args.OverrideResult(8);
                  }
                  catch
                  {

                  }//try
                }//try
              }//try
            }//try
          }//try
        }
      }
    }
    //------------------------------------
    private async void UiAppOnDialogBoxShowing(object sender, DialogBoxShowingEventArgs args)
    {
      // Being async void, the handler returns to Revit at the first await that does not complete
      // at once while ClickOk goes on; exceptions, including those from the awaited call, are
      // swallowed.
      try
      {
        // The first case takes every TaskDialogShowingEventArgs, so the DialogId cases below are
        // reached only by other argument types.
        switch (args)
        {
          case TaskDialogShowingEventArgs a:
            if (a.DialogId == "TaskDialog_Unresolved_References")
              a.OverrideResult(1002);
            break;
          case DialogBoxShowingEventArgs a when a.DialogId == "Dialog_Revit_DocWarnDialog":
            await Win32Api.ClickOk(app.VersionNumber);
            break;
          case DialogBoxShowingEventArgs a when a.DialogId == "Dialog_Revit_Partitions":
            a.OverrideResult(1002);
            break;
          case DialogBoxShowingEventArgs a when a.DialogId == "TaskDialog_Save_File":
            a.OverrideResult(1002);
            break;
        }
      }
      catch
      {

      }//try
    }
    #endregion
  }//class
}
