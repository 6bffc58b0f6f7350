/*
 * Revit command that copies or re-saves selected models into a target folder. Execute checks a
 * licence, records a usage entry and shows the model list form; the form's OK button runs Ok_Click
 * while the dialog is open. Ok_Click walks the form's InfoReloadModels list alongside its check
 * list. Workshared models are opened detached, saved as a new central file and optionally
 * synchronised. Other files are copied as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Autodesk.Revit.UI;
using System.IO;
using System.Windows.Forms;
using ElriBex;
namespace SolraTro

{
    [Autodesk.Revit.Attributes.Transaction(Autodesk.Revit.Attributes.TransactionMode.Manual)]
    public class ReloadModels : Autodesk.Revit.UI.IExternalCommand
    {


        UIApplication uiapp = null;
        UIDocument uidoc;
        Autodesk.Revit.ApplicationServices.Application app = null;
        Autodesk.Revit.DB.Document doc;

        /// <summary>
        /// Kept as a field so Ok_Click, which only receives sender and event args, can read the
        /// form's list, check boxes and options.
        /// </summary>
        FrmReloadModels f1;
       


        public Result Execute(ExternalCommandData commandData,
            ref string message, Autodesk.Revit.DB.ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;

            string name = "DorriTia_Bim";
            int vibor = Torrefen.LicWorker.IsLicValid(name);

            // Only the results 1, -1, 2 and 3 let the command go on; any other value opens the
            // activation dialog and stops the command.
            if (Math.Abs(vibor) != 1 && vibor!=2 && vibor!=3 )
            {
                Torrefen.FActivateN f7 = new Torrefen.FActivateN(name);
                f7.ShowDialog(); f7.Dispose();
                return Autodesk.Revit.UI.Result.Failed;
            }

            #region InfoPlugin
            ElriBex.StatPlugin statPlugin = new ElriBex.StatPlugin();
            statPlugin.dat = DateTime.Now.Date;
            statPlugin.cnt = 1;
            statPlugin.pluginname = "5.BIM: Выгрузка моделей";
            ElriBex.DBStat.SaveStatPlugin(statPlugin);
            #endregion

            f1 = new FrmReloadModels();
            // The handler must be attached before ShowDialog, because the work happens inside the
            // modal dialog, not after it closes.
            f1.btnOk.Click += new EventHandler(Ok_Click);


          
            f1.ShowDialog();


           

            // Succeeded is returned once the dialog closes, whether or not any model was exported.
            return Autodesk.Revit.UI.Result.Succeeded;
        }
        void Ok_Click(object sender, EventArgs e)
        {
            // The loop index is used both for ListInfoReloadModels and for chlbxModels.Items, so
            // the two lists must stay in the same order and length.
            CheckedListBox.CheckedItemCollection list2 = f1.chlbxModels.CheckedItems;

            for (int i = 0; i < f1.ListInfoReloadModels.Count; i++)
            {
                InfoReloadModels info = f1.ListInfoReloadModels[i];

                if (!info.existModel) continue;
                object item = f1.chlbxModels.Items[i];
                if (!list2.Contains(item)) continue;

                string name = f1.ListInfoReloadModels[i].nameModel;
                string path = f1.ListInfoReloadModels[i].pathModel;
                string pathToReload = f1.ListInfoReloadModels[i].pathToReload;
                string newName = f1.ListInfoReloadModels[i].newName;


                // An empty target name keeps the source name. For example, path "C:\M", name
                // "A.rvt" and an empty newName write pathToReload + "\A.rvt".
                if (String.IsNullOrEmpty(newName))
                    newName = name;

Autodesk.Revit.DB.OpenOptions ops2 = new Autodesk.Revit.DB.OpenOptions();

                try 
                {

                    // For a path with "RSN", the file-existence check is skipped. For any other
                    // path, a missing file shows a message and returns, so the remaining models
                    // and the final message are skipped.
                    if (!path.Contains("RSN"))
                    {
                        if (!System.IO.File.Exists(path + "\\" + name)) 
                        { System.Windows.Forms.MessageBox.Show(TR.GT("Не был найден файл ") + path + "\\" + name); return; }
                    }

                    ModelPath modelPath = ModelPathUtils.ConvertUserVisiblePathToModelPath(path + "\\" + name);
                    string centralPath = modelPath.CentralServerPath;

                    bool openWorkset = false;

                    // BasicFileInfo can only be read from a local or network file, so server paths
                    // get no worksharing check here.
                    if (!modelPath.ServerPath)
                    {
                        BasicFileInfo info2 = BasicFileInfo.Extract(path + "\\" + name);
                        if (info2.IsWorkshared)
                            openWorkset = true;
                    }

                    if (path.Contains("RSN")) 
                        openWorkset = true;

                    if (openWorkset)
                    {
                        // Detaching keeps worksets but cuts the link to the source central, so the
                        // save below makes an independent central at the target.
                        ops2.DetachFromCentralOption = DetachFromCentralOption.DetachAndPreserveWorksets;

                        IList<WorksetPreview> previewWorksets = new List<WorksetPreview>();

                        try
                        {
                            WorksetConfiguration opWor = new WorksetConfiguration(WorksetConfigurationOption.OpenAllWorksets);

                            ops2.SetOpenWorksetsConfiguration(opWor);
                        }
                        catch { }




                        GARDELIX.Log.WriteT("Старт открытия модели " + path + "\\" + name);

                        Document doc = app.OpenDocumentFile(modelPath, ops2);
                        

                        GARDELIX.Log.WriteT("Модель открыта " + path + "\\" + name);


                        ModelPath mp = ModelPathUtils.ConvertUserVisiblePathToModelPath(pathToReload + "\\" + newName);

                        SaveAsOptions opts = new SaveAsOptions();
                        WorksharingSaveAsOptions wo = new WorksharingSaveAsOptions();
                        wo.SaveAsCentral = true;

                        opts.SetWorksharingOptions(wo);

                        // Overwriting lets a repeated export replace an earlier output with the
                        // same name.
                        opts.OverwriteExistingFile = true;

                        doc.SaveAs(mp, opts);

                        GARDELIX.Log.WriteT("Модель сохранена " + path + "\\" + name);

                        if (f1.chbxSync.Checked)
                        {

                            // Ownership is given up first, so the synchronisation below starts
                            // with no elements or worksets held by this session.
                            WorksharingUtils.RelinquishOwnership(doc, new RelinquishOptions(true), new Autodesk.Revit.DB.TransactWithCentralOptions());

                            SynchronizeWithCentral(doc);

                            GARDELIX.Log.WriteT("Модель синхронизхирована " + path + "\\" + name);
                        }

                        // Closing without saving is safe because SaveAs has already written the
                        // file, and it releases the document before the next model.
                        doc.Close(false);
                    }
                    else
                        System.IO.File.Copy(path + "\\" + name, pathToReload + "\\" + newName, true);



                }
                catch { System.Windows.Forms.MessageBox.Show(TR.GT("Не удалось выгрузить модель ") + name); }
            }
            System.Windows.Forms.MessageBox.Show(TR.GT("Модели были выгружены"));

        }
        /// <summary>
        /// Synchronises with relinquish options set to true, so anything still borrowed is released
        /// during the sync.
        /// </summary>
        public void SynchronizeWithCentral(Autodesk.Revit.DB.Document doc)
        {
            Autodesk.Revit.DB.TransactWithCentralOptions twco = new Autodesk.Revit.DB.TransactWithCentralOptions();
            Autodesk.Revit.DB.SynchronizeWithCentralOptions swco = new Autodesk.Revit.DB.SynchronizeWithCentralOptions();

            Autodesk.Revit.DB.RelinquishOptions ro = new Autodesk.Revit.DB.RelinquishOptions(true);
            swco.SetRelinquishOptions(ro);
            doc.SynchronizeWithCentral(twco, swco);
        }
    }
    /// <summary>
    /// One entry per model row in the form. existModel lets Ok_Click skip rows whose source model
    /// is marked missing.
    /// </summary>
    public class InfoReloadModels
    {
        public string nameModel { get; set; }
        public string pathModel { get; set; }
        public string pathToReload { get; set; }
        public string newName { get; set; }
        public bool existModel { get; set; }
        public InfoReloadModels (string nameModel, string pathModel,
            string pathToReload, string newName, bool existModel )
        {
            this.nameModel = nameModel;
            this.pathModel = pathModel;
            this.pathToReload = pathToReload;
            this.newName = newName;
            this.existModel = existModel;
        }
    }
}
