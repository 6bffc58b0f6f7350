/*
 * A Revit external command that checks a license, records one use, then shows a dialog whose two
 * buttons either add new Revit links or reload existing link types from files listed in that
 * dialog. Both button handlers walk the dialog's ListInfoAddOrUpdateModel by index in step with
 * the checked list box items, skipping rows not marked as existing or not checked. For each row
 * they build the file path, re-save transmitted files through DetachPreserveAndSaveAs, and open or
 * close the linked model's worksets by name fragments. Depending on the dialog's checkboxes they
 * may then move the link to a named workset, pin it and unload it. The handlers read the document
 * and dialog from instance fields that Execute fills, so they only work once Execute has run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;

namespace SolraTro
{
	/// <summary>
	/// Manual mode means Revit opens no transaction for this command; every model change below has
	/// to start and commit its own Transaction.
	/// </summary>
	[Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
	public class AddLinks : Autodesk.Revit.UI.IExternalCommand
	{
		/// <summary>
		/// Set in Execute and read later by the button handlers, which run while the modal dialog
		/// is open inside the same Execute call.
		/// </summary>
		private Autodesk.Revit.UI.UIDocument uidoc;
		private Autodesk.Revit.DB.Document doc;

		/// <summary>
		/// The dialog whose controls (checked models, workset text, coordinate choice, checkboxes)
		/// drive both handlers; it is recreated on every Execute.
		/// </summary>
		private FrmAddLinks f1;
		private List<Autodesk.Revit.DB.Element> views;

		public Autodesk.Revit.UI.UIApplication uiapp;
		/// <summary>
		/// Used by DetachPreserveAndSaveAs to open the linked source file as a separate document.
		/// </summary>
		public Autodesk.Revit.ApplicationServices.Application app = null;

		public AddLinks()
		{
		}

		/// <summary>
		/// Entry point Revit calls; it returns Cancelled only when the license check fails and
		/// Succeeded otherwise, whatever the handlers did or reported.
		/// </summary>
		public Autodesk.Revit.UI.Result Execute(ExternalCommandData commandData, ref string message, Autodesk.Revit.DB.ElementSet elements)
		{
			uiapp = commandData.Application;
			uidoc = uiapp.ActiveUIDocument;
			app = uiapp.Application;
			doc = uidoc.Document;

			string ExternalName = "DorriTia_Bim";
			int ExternalStatus = Torrefen.LicWorker.IsLicValid(ExternalName);
			// A status of 1, -1, 2 or 3 passes. For example, 0 gives Abs 0, which is not 1, 2 or
			// 3, so the activation form is shown and the command ends; -1 gives Abs 1 and passes.
			if (Math.Abs(ExternalStatus) != 1 && ExternalStatus != 2 && ExternalStatus != 3)
			{
				Torrefen.FActivateN noLicForm = new Torrefen.FActivateN(ExternalName);
				noLicForm.ShowDialog();
				noLicForm.Dispose();
				return Autodesk.Revit.UI.Result.Cancelled;
			}

			// Logs one use dated today (time stripped by .Date) before any dialog appears, so
			// cancelled dialogs are still counted.
			ElriBex.StatPlugin stat = new ElriBex.StatPlugin();
			stat.dat = DateTime.Now.Date;
			stat.cnt = 1;
			stat.pluginname = "5.BIM: Добавить или обновить связи";
			ElriBex.DBStat.SaveStatPlugin(stat);

			f1 = new FrmAddLinks();
			// Handlers must be attached before ShowDialog, because ShowDialog blocks until the
			// dialog closes and all link work happens inside these click callbacks.
			f1.btnAddLinks.Click += AddLinksMethod;
			f1.brnReloadLinks.Click += Reload_Click;
			f1.ShowDialog();
                        
            return Autodesk.Revit.UI.Result.Succeeded;
        }

        /// <summary>
        /// Reloads link types that already exist in the document from the files named in the
        /// dialog, then applies pinning, workset assignment and unloading to their instances.
        /// </summary>
        private void Reload_Click(object sender, EventArgs e)
        {
            // Comma split with empty pieces dropped: "Link,,Arch" gives ["Link", "Arch"]. Pieces
            // are not trimmed, so " Arch" keeps its leading space and must match that way.
            string[] lstWorksets = f1.tbxWorkSets.Text.Split(',');
            List<string> ListHideWorksets = new List<string>();
            //Разобрать массив с Workset
            if (lstWorksets.Length != 0)
            {
                foreach (string str in lstWorksets)
                {
                    if (!string.IsNullOrEmpty(str))
                        ListHideWorksets.Add(str);
                }
            }

            // All link types are collected once, before the loop; each checked row is then matched
            // against this list by exact type name.
            List<Autodesk.Revit.DB.Element> rltTypes = new Autodesk.Revit.DB.FilteredElementCollector(doc).OfClass( typeof( Autodesk.Revit.DB.RevitLinkType ) ).WhereElementIsElementType().ToElements().ToList();

            using (Transaction transaction = new Transaction(doc))
            {
                System.Windows.Forms.CheckedListBox.CheckedItemCollection obj = f1.chlbxModels.CheckedItems;
                // Index i addresses both the data list and chlbxModels.Items, so the two must hold
                // the same rows in the same order.
                for (int i = 0; i < f1.ListInfoAddOrUpdateModel.Count; i++)
                {
                    InfoAddOrUpdateModel infoAddOrUpdateModel = f1.ListInfoAddOrUpdateModel[i];
                    if(!infoAddOrUpdateModel.existModel)
                        continue;
                    object item = f1.chlbxModels.Items[i];
                    if(!obj.Contains(item))
                        continue;
                    string nameModel = f1.ListInfoAddOrUpdateModel[i].nameModel;
                    string pathModel = f1.ListInfoAddOrUpdateModel[i].pathModel;
                    // The file name is appended to this folder string directly, with no separator
                    // added here.
                    pathModel = FolderHelp.GetRightPath(pathModel);
                    string newNameModel = f1.ListInfoAddOrUpdateModel[i].newNameModel;
                    // An empty new name falls back to the current link name, so the file is sought
                    // under the name the link already has.
                    if (string.IsNullOrEmpty(newNameModel))
                        newNameModel = nameModel;
                    
                    foreach (Element element in rltTypes)
                    {
                        string type = element.Name;
                        if (type != nameModel)
                            continue;
                        RevitLinkType rlt = element as Autodesk.Revit.DB.RevitLinkType;
                        pathModel += newNameModel;
                        // Revit's link and worksharing calls take a ModelPath rather than a plain
                        // string.
                        Autodesk.Revit.DB.ModelPath ModelPath = Autodesk.Revit.DB.ModelPathUtils.ConvertUserVisiblePathToModelPath(pathModel);
                        Autodesk.Revit.DB.RevitLinkOptions rOptions = new Autodesk.Revit.DB.RevitLinkOptions(true);
                        bool isWorkShared = false;
                        IList<Autodesk.Revit.DB.WorksetPreview> worksets = null;
                        try
                        {
                            // A transmitted file is re-saved in place (source and target are the
                            // same path) before loading; any failure in reading or re-saving is
                            // ignored and the reload goes ahead.
                            Autodesk.Revit.DB.TransmissionData transmissionData = Autodesk.Revit.DB.TransmissionData.ReadTransmissionData(ModelPath);
                            if(transmissionData.IsTransmitted)
                            {
                                try { 
                                DetachPreserveAndSaveAs(ModelPath, pathModel);
                                }
                                catch(Exception exc){}
                            }
                        }
                        catch
                        {

                        }
                        try
                        {
                            // This call throws for a file without worksharing; the empty catch
                            // then leaves isWorkShared false, which selects the plain LoadFrom
                            // branch with no workset configuration.
                            worksets = WorksharingUtils.GetUserWorksetInfo(ModelPath);
                            isWorkShared = true;
                        }
                        catch
                        {

                        }
                        if (isWorkShared)
                        {
                            IList<Autodesk.Revit.DB.WorksetId> worksetsClose = new List<Autodesk.Revit.DB.WorksetId>();
                            IList<Autodesk.Revit.DB.WorksetId> workSetOpen = new List<Autodesk.Revit.DB.WorksetId>();
                            if(ListHideWorksets.Count>0)
                            {
                                // A workset is closed when its name contains any fragment as a
                                // case-sensitive substring. With fragments ["Link"], "Links_AR" is
                                // closed and "Walls" is opened.
                                foreach (WorksetPreview worksetPreview in worksets)
                                {
                                    bool need = false;
                                    foreach (string str in ListHideWorksets)
                                    {
                                        if(worksetPreview.Name.Contains(str))
                                        {
                                            need = true;
                                            break;
                                        }
                                    }
                                    if(need)
                                        worksetsClose.Add(worksetPreview.Id);
                                    else
                                        workSetOpen.Add(worksetPreview.Id);
                                }
                            }
                            else
                            {
                                foreach (WorksetPreview worksetPreview in worksets)
                                    workSetOpen.Add(worksetPreview.Id);
                            }

                            // Starting from CloseAllWorksets means only worksets placed in
                            // workSetOpen end up open; with no fragments, every user workset is
                            // listed there.
                            var wsc = new Autodesk.Revit.DB.WorksetConfiguration(Autodesk.Revit.DB.WorksetConfigurationOption.CloseAllWorksets);
                            var wsConf = rOptions.GetWorksetConfiguration();
                            if(worksetsClose.Count>0)
                                wsc.Close(worksetsClose);
                            if(workSetOpen.Count>0)
                                wsc.Open(workSetOpen);
                            rOptions.SetWorksetConfiguration(wsc);
                            try
                            {
                                // The reload runs before transaction.Start below, so it happens
                                // with no transaction of this command open.
                                Autodesk.Revit.DB.LinkLoadResult newModel = rlt.LoadFrom(ModelPath, wsc);
                            }
                            catch
                            {
                                // On failure the user gets a message naming the path, and the row
                                // still continues into the pin, workset and unload steps.
                                System.Windows.Forms.MessageBox.Show(TR.GT("Не могу обновить связь") + " " + pathModel);
                            }
                        }
                        else
                        {
                            try
                            {
                                Autodesk.Revit.DB.LinkLoadResult newModel = rlt.LoadFrom(ModelPath, null);
                            }
                            catch
                            {
                                System.Windows.Forms.MessageBox.Show(TR.GT("Не могу обновить связь") + " " + pathModel);
                            }
                        }
                        
                        try
                        {
                            // One Transaction object is reused for each step of every row; each
                            // Start is paired with a Commit, and any exception here is swallowed,
                            // leaving this step undone.
                            transaction.Start("DorriTia_Bim" + TR.GT(" Обновление связей"));
                            // если стоит галка "Закрепить модели", то закрепляем
                            if(rlt!=null)
                            {
                                if (f1.chbxPinLink.Checked)
                                {
                                    // Every instance whose type is this link type is pinned, not
                                    // only one placement.
                                    List<RevitLinkInstance> links = new Autodesk.Revit.DB.FilteredElementCollector(doc).OfClass(typeof (Autodesk.Revit.DB.RevitLinkInstance)).Cast<Autodesk.Revit.DB.RevitLinkInstance>().Where(k => k.GetTypeId() == rlt.Id).ToList();
                                    foreach (RevitLinkInstance rlInst in links)
                                    {
                                        RevitLinkInstance linkInstance = rlInst;
                                        if (linkInstance != null) linkInstance.Pinned = true;
                                    }
                                }
                            }
                            transaction.Commit();
                        }
                        catch
                        {

                        }
                        try
                        {
                            string namews = f1.ListInfoAddOrUpdateModel[i].nameWorkSet;
                            bool needSw = false;
                            // Only user worksets are searched, and the name must equal the row's
                            // workset name exactly.
                            List<Workset> worksetTables = (from Workset x in new FilteredWorksetCollector(doc).ToWorksets().ToList() where x.Kind == WorksetKind.UserWorkset select x).ToList();
                            List<RevitLinkInstance> links = new Autodesk.Revit.DB.FilteredElementCollector(doc).OfClass(typeof(Autodesk.Revit.DB.RevitLinkInstance)).Cast<Autodesk.Revit.DB.RevitLinkInstance>().Where(k => k.GetTypeId() == rlt.Id).ToList();
                            foreach (RevitLinkInstance instanceProject in links)
                            {
                                foreach (Workset worksetTable in worksetTables)
                                {
                                    string titleAndNumberSheet = worksetTable.Name;
                                    if (titleAndNumberSheet == namews)
                                    {
                                        transaction.Start("DorriTia_Bim" + TR.GT(" Изменение рабочего набора"));
                                        // ELEM_PARTITION_PARAM holds the workset id; both the
                                        // instance and its type are moved so they end up on the
                                        // same workset.
                                        instanceProject.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksetTable.Id.IntegerValue);
                                        doc.GetElement(instanceProject.GetTypeId()).get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksetTable.Id.IntegerValue);
                                        needSw = true;
                                        transaction.Commit();
                                        break;
                                    }
                                }

                                // When no workset matched and the create option is checked, a
                                // workset named after the row is created and used; adding it to
                                // worksetTables lets the next instance find it by name.
                                if (!needSw && f1.chbxCreateWorkset.Checked)
                                {
                                    try
                                    {
                                        transaction.Start("DorriTia_Bim" + TR.GT(" Создание рабочего набора"));
                                        Workset worksettyp = Workset.Create(doc, namews);
                                        instanceProject.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksettyp.Id.IntegerValue);
                                        doc.GetElement(instanceProject.GetTypeId()).get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksettyp.Id.IntegerValue);
                                        transaction.Commit();
                                        worksetTables.Add(worksettyp);
                                    }
                                    catch
                                    {
                                        // Rolling back leaves the shared transaction object free
                                        // to be started again by the next step or row.
                                        if (transaction.GetStatus() == TransactionStatus.Started)
                                            transaction.RollBack();
                                    }
                                }
                            }
                        }
                        catch
                        {
                        }

                        try
                        {
                            if(rlt!=null)
                            {
                                // Unloading comes last, after pinning and workset changes have
                                // been committed on the loaded link.
                                if (f1.chbxUnloadLink.Checked)
                                    rlt.Unload(null);
                            }
                        }
                        catch
                        {

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds links for checked rows, stopping the whole run as soon as AddLink sets error to 1.
        /// </summary>
        private void AddLinksMethod(object sender, EventArgs e)
        {
            string[] lstWorksets = f1.tbxWorkSets.Text.Split(',');
            List<string> ListHideWorksets = new List<string>();
            //Разобрать массив с Workset
            if (lstWorksets.Length != 0)
            {
                foreach (string str in lstWorksets)
                {
                    if (!string.IsNullOrEmpty(str))
                        ListHideWorksets.Add(str);
                }
            }
            /* =========================================================================================
             * Прикреплять связи
             * ========================================================================================= */
            System.Windows.Forms.CheckedListBox.CheckedItemCollection obj = f1.chlbxModels.CheckedItems;
            int error = 0;
            for (int i = 0; i < f1.ListInfoAddOrUpdateModel.Count; i++)
            {
                InfoAddOrUpdateModel infoAddOrUpdateModel = f1.ListInfoAddOrUpdateModel[i];
                if (!infoAddOrUpdateModel.existModel) continue;
                object objModelExist = f1.chlbxModels.Items[i];
                if (!obj.Contains(objModelExist)) continue;
                string nameModel = f1.ListInfoAddOrUpdateModel[i].nameModel;
                string pathModel = f1.ListInfoAddOrUpdateModel[i].pathModel;
                string workset = f1.ListInfoAddOrUpdateModel[i].nameWorkSet;
                pathModel = FolderHelp.GetRightPath(pathModel);
                string newNameModel = f1.ListInfoAddOrUpdateModel[i].newNameModel;
                if(string.IsNullOrEmpty(newNameModel))
                    newNameModel = nameModel;
                // For example, folder "C:\M\" and name "AR.rvt" give "C:\M\AR.rvt"; the folder and
                // name are also passed separately for the save-date lookup.
                string pathModelFull = pathModel + newNameModel;
                // The row's pinLink flag decides the link's attachment type in AddLink; pinning is
                // decided separately by the dialog's pin checkbox.
                bool pinModel = f1.ListInfoAddOrUpdateModel[i].pinLink;
                AddLink(doc, pathModelFull, nameModel, ListHideWorksets, workset, pinModel, pathModel, ref error, newNameModel);
                // error becomes 1 when the user declines to continue or when the save-date lookup
                // throws.
                if(error==1)
                    return;
            }
        }

        /// <summary>
        /// Creates one link type and instance for a model not yet linked, then sets worksets,
        /// attachment, pin and unload. Problems are reported to the user, and error is set to 1
        /// when the caller should stop.
        /// </summary>
        private void AddLink(Autodesk.Revit.DB.Document document, string pathModelFull, string nameModel, List<string> ListHideWorksets, string workset, bool pinModel, string pathModel, ref int error, string newName)
        {
            try
            {
                // A returned year of 1601 is taken as "file not found": the user is told and asked
                // whether to continue, and the row is skipped either way, with error set only on a
                // No.
                if (HelpWorkWithModels.GetLastSaveModel(pathModel, newName, uiapp.Application.VersionNumber).Year == 1601)
                {
                    System.Windows.Forms.MessageBox.Show(TR.GT("Не найдена связь ") + pathModelFull);
                    if (System.Windows.Forms.MessageBox.Show(TR.GT("Продолжить загрузку остальных моделей?"), TR.GT("Сообщение"), System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                        error = 1;
                    return;
                }
            }
            catch
            {
				// An exception here marks the run to stop after this row, but this row still goes
				// on to the add below.
				error = 1;
            }

            // проверяем уже прикрепленные модели
            using (var transaction = new Transaction(document, TR.GT("Добавления связи в модель")))
            {
                // A link type named nameModel (the old name, not newName) means the model is
                // already linked, and nothing is done for this row.
                IList<Autodesk.Revit.DB.Element> Links = new Autodesk.Revit.DB.FilteredElementCollector(document).OfCategory(Autodesk.Revit.DB.BuiltInCategory.OST_RvtLinks) .WhereElementIsElementType().ToElements();
                int h = 0;
                foreach (Autodesk.Revit.DB.Element element in Links) { if (element.Name == nameModel) h = 1; }

                // если модель не прикреплена, то прикрепляем ее.
                if (h == 0)
                {
                    transaction.Start();
                    Autodesk.Revit.DB.ModelPath ModelPath = Autodesk.Revit.DB.ModelPathUtils.ConvertUserVisiblePathToModelPath(pathModelFull);
                    Autodesk.Revit.DB.RevitLinkOptions rOptions = new Autodesk.Revit.DB.RevitLinkOptions(true);
                    bool isWorkShared = false;
                    IList<Autodesk.Revit.DB.WorksetPreview> worksets = null;

                    try
                    {
                        Autodesk.Revit.DB.TransmissionData transmissionData = Autodesk.Revit.DB.TransmissionData.ReadTransmissionData(ModelPath);
                        if (transmissionData.IsTransmitted)
                        {
                            // The open transaction is committed before another document is opened
                            // and re-saved, and a fresh one is started afterwards so the link
                            // creation below still runs inside a transaction.
                            transaction.Commit();
                            try 
                            { 
                                DetachPreserveAndSaveAs(ModelPath, pathModelFull); 
                            } 
                            catch (Exception exc) 
                            {
                                
                            }
                            transaction.Start();
                        }
                    }
                    catch
                    {

                    }
                    try
                    {
                        // As in the reload path, a throw here means no worksharing, and link
                        // options keep their default workset settings.
                        worksets = WorksharingUtils.GetUserWorksetInfo(ModelPath);
                        isWorkShared = true;
                    }
                    catch
                    {

                    }
                    if (isWorkShared)
                    {
                        IList<Autodesk.Revit.DB.WorksetId> worksetsClose = new List<Autodesk.Revit.DB.WorksetId>();
                        IList<Autodesk.Revit.DB.WorksetId> workSetOpen = new List<Autodesk.Revit.DB.WorksetId>();
                        // Same rule as reload: substring match against any fragment closes the
                        // workset; everything else is opened explicitly.
                        if (ListHideWorksets.Count > 0)
                        {
                            foreach (WorksetPreview worksetPreview in worksets)
                            {
                                bool need = false;
                                foreach (string str in ListHideWorksets)
                                {
                                    if (worksetPreview.Name.Contains(str))
                                    {
                                        need = true;
                                        break;
                                    }
                                }
                                if (need)
                                    worksetsClose.Add(worksetPreview.Id);
                                else
                                    workSetOpen.Add(worksetPreview.Id);
                            }
                        }
                        else
                        {
                            foreach (WorksetPreview worksetPreview in worksets)
                                workSetOpen.Add(worksetPreview.Id);
                        }

                        var wsc = new Autodesk.Revit.DB.WorksetConfiguration(Autodesk.Revit.DB.WorksetConfigurationOption.CloseAllWorksets);
                        var wsConf = rOptions.GetWorksetConfiguration();
                        if (worksetsClose.Count > 0)
                            wsc.Close(worksetsClose);
                        if (workSetOpen.Count > 0)
                            wsc.Open(workSetOpen);
                        rOptions.SetWorksetConfiguration(wsc);
                    }
                    RevitLinkInstance rLInst = null;
                    try
                    {
                        // Paths containing "RSN" are forced to an absolute link path; others keep
                        // the RevitLinkOptions default.
                        if (pathModelFull.Contains("RSN"))
                            rOptions.IsRelative = false;
                        // The instance is placed by the coordinate combo text. If that text
                        // matches neither choice, the type is created but rLInst stays null, so
                        // the workset, attachment, pin and unload steps are all skipped.
                        Autodesk.Revit.DB.LinkLoadResult newModel = Autodesk.Revit.DB.RevitLinkType.Create(document, ModelPath, rOptions);
                        Autodesk.Revit.DB.ElementId newModelId = newModel.ElementId;
                        if (f1.cmbCoordinates.Text == TR.GT("По общим координатам")) rLInst = Autodesk.Revit.DB.RevitLinkInstance.Create(doc, newModelId, Autodesk.Revit.DB.ImportPlacement.Shared);
                        if (f1.cmbCoordinates.Text == TR.GT("По базовой точке")) rLInst = Autodesk.Revit.DB.RevitLinkInstance.Create(doc, newModelId, Autodesk.Revit.DB.ImportPlacement.Origin);
                    }
                    catch
                    {
                        // The shared-coordinates case gets an extra hint to check the coordinates;
                        // the user is then asked whether to go on with the remaining models.
                        if (f1.cmbCoordinates.Text == TR.GT("По общим координатам"))
                            System.Windows.Forms.MessageBox.Show(TR.GT("Не могу загрузить модель ") + pathModelFull + TR.GT(". Проверьте общие координаты!"));
                        else
                            System.Windows.Forms.MessageBox.Show(TR.GT("Не могу загрузить модель ") + pathModelFull);
                        if (System.Windows.Forms.MessageBox.Show(TR.GT("Продолжить загрузку остальных моделей?"), TR.GT("Сообщение"), System.Windows.Forms.MessageBoxButtons.YesNo) != System.Windows.Forms.DialogResult.Yes)
                            error = 1;
                    }
                    // Workset assignment needs a workshared host, a created instance and a
                    // non-empty workset name; otherwise the link stays where Revit placed it.
                    if (document.IsWorkshared && !(rLInst == null) && !string.IsNullOrEmpty(workset))
                    {
                        bool needSw = false;
                        List<Workset> worksetTables = (from Workset x in new FilteredWorksetCollector(document).ToWorksets().ToList() where x.Kind == WorksetKind.UserWorkset select x).ToList();
                        foreach (Workset worksetTable in worksetTables)
                        {
                            string titleAndNumberSheet = worksetTable.Name;
                            if (titleAndNumberSheet == workset)
                            {
                                rLInst.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksetTable.Id.IntegerValue);
                                document.GetElement(rLInst.GetTypeId()).get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksetTable.Id.IntegerValue);
                                needSw = true;
                                break;
                            }
                        }

                        if (!needSw && f1.chbxCreateWorkset.Checked)
                        {
                            try
                            {
                                // The workset is created inside the still-open transaction; any
                                // failure is ignored and the link keeps its current workset.
                                Workset worksettyp = Workset.Create(doc, workset);
                                rLInst.get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksettyp.Id.IntegerValue);
                                document.GetElement(rLInst.GetTypeId()).get_Parameter(Autodesk.Revit.DB.BuiltInParameter.ELEM_PARTITION_PARAM).Set(worksettyp.Id.IntegerValue);
                            }
                            catch
                            {

                            }
                        }
                    }
                    // Если стоит галка "Прикрепить модель"
                    if (pinModel && rLInst != null)
                    {
                        // pinModel switches the link type from the default to Attachment, so it
                        // travels along when this model is itself linked elsewhere.
                        RevitLinkType l2 = document.GetElement(rLInst.GetTypeId()) as Autodesk.Revit.DB.RevitLinkType;
                        if(l2!=null)
                            l2.AttachmentType = AttachmentType.Attachment;
                    }
                    // Если стоит галка "Закрепить модели", то закрепляем
                    if (rLInst != null && f1.chbxPinLink.Checked)
                        rLInst.Pinned = true;
                    // Everything since Start is committed together; the unload below runs after
                    // the commit.
                    transaction.Commit();

                    //Выгрузка моделей
                    if (rLInst != null && (f1.chbxUnloadLink.Checked) && document.GetElement(rLInst.GetTypeId()) != null)
                    {
                        RevitLinkType rLType = document.GetElement(rLInst.GetTypeId()) as Autodesk.Revit.DB.RevitLinkType;
                        // Unloading acts on the type, so every instance of this link is unloaded.
                        rLType.Unload(null);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the source detached from its central model with worksets kept, saves it as a new
        /// central at targetPath, overwriting any existing file, then closes it without saving
        /// again. Both callers pass the same file as source and target, so the file is replaced in
        /// place.
        /// </summary>
        public void DetachPreserveAndSaveAs(Autodesk.Revit.DB.ModelPath sourcePath, string targetPath)
        {
            Autodesk.Revit.DB.OpenOptions openOpt = new Autodesk.Revit.DB.OpenOptions();
            openOpt.DetachFromCentralOption = Autodesk.Revit.DB.DetachFromCentralOption.DetachAndPreserveWorksets;
            // This local doc is the opened source file, not the host document held in the field of
            // the same name.
            Autodesk.Revit.DB.Document doc = this.app.OpenDocumentFile(sourcePath, openOpt);
            Autodesk.Revit.DB.WorksharingSaveAsOptions worksharingSaveAsOpt = new Autodesk.Revit.DB.WorksharingSaveAsOptions();
            worksharingSaveAsOpt.SaveAsCentral = true;
            Autodesk.Revit.DB.SaveAsOptions saveOpt = new Autodesk.Revit.DB.SaveAsOptions();
            saveOpt.OverwriteExistingFile = true;
            saveOpt.SetWorksharingOptions(worksharingSaveAsOpt);
            doc.SaveAs(targetPath, saveOpt);
            doc.Close(false);
        }
    }

	/// <summary>
	/// One dialog row: link name, folder, optional new file name, target workset, attachment flag
	/// and whether the file exists. Rows are read by index in step with the dialog's checked list
	/// box.
	/// </summary>
	public class InfoAddOrUpdateModel
		{
			public string nameModel {get; set;}
			public string pathModel { get; set; }
			public string newNameModel { get; set; }
			public string nameWorkSet { get; set; }
			public bool pinLink {get;set;}
			public bool existModel {get;set;}

			public InfoAddOrUpdateModel(string nameModel, string pathModel, string newNameModel, string nameWorkSet, bool pinLink, bool existModel)
			{
				this.nameModel = nameModel;
				this.pathModel = pathModel;
				this.newNameModel = newNameModel;
				this.nameWorkSet = nameWorkSet;
				this.pinLink = pinLink;
				this.existModel = existModel;
			}
		}
}
