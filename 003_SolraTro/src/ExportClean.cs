/*
 * Revit external command that, after a license check, shows a form and, when its OK button is
 * pressed, reads an Excel workbook that lists models. For each model it opens the file, keeps only
 * one named 3D view, runs a purge, deletes Revit link types and saves the result to a destination
 * folder. Execute stores the application objects and the form in fields that Ok_Click later reads,
 * so Ok_Click works only while the form shown by Execute is open. In each sheet row, column 1 is
 * the file name, column 2 the source folder and column 4 the destination folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.ApplicationServices;
using System.Collections;
using System.Windows.Forms;
using Autodesk.Revit.DB.IFC;
using Torrefen;
using View = Autodesk.Revit.DB.View;

namespace SolraTro
{
    /// <summary>
    /// Manual mode lets the handler open its own transactions on each document it opens.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class ExportClean : IExternalCommand
    {
        UIApplication uiapp = null;
        Autodesk.Revit.ApplicationServices.Application app = null;
        UIDocument uidoc;
        Document doc;
        /// <summary>
        /// Kept as a field because Ok_Click reads the form's text boxes and checkboxes while the
        /// dialog is still modal.
        /// </summary>
        FrmExportClean f1;
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;
            string idr = "DorriTia_Bim";
            var h = Torrefen.LicWorker.IsLicValid(idr);
            // The command continues only when the returned code is 1, -1 or 2. Any other value
            // shows the activation dialog and fails the command without opening the form.
            if (Math.Abs(h) != 1 && h != 2) { Torrefen.FActivateN fb = new Torrefen.FActivateN(idr); fb.ShowDialog(); fb.Dispose(); return Result.Failed; }
            GARDELIX.Log.WriteT("Старт плагина выгрузки очищенных моделей");
            f1 = new FrmExportClean();
            // The handler is attached before ShowDialog because the dialog blocks, and all export
            // work runs inside this handler.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }

        void Ok_Click(object sender, EventArgs e)
        {
            // Both the workbook path and the view name are required, and the handler returns
            // before starting Excel if either one is empty.
            string fExcel = f1.tbx1.Text;
            if (fExcel == null || fExcel == "")
            {
                MessageBox.Show("Не выбран файл эксель");
                return;
            }

            string idVid = f1.tbx2.Text;
            if (idVid == null || idVid == "")
            {
                MessageBox.Show("Не задано имя вид");
                return;
            }

            var application = new Microsoft.Office.Interop.Excel.Application();
            Microsoft.Office.Interop.Excel.Workbook workbook = application.Workbooks.Open(fExcel);

           

            // Sheets come from the application's active workbook, which is the one just opened.
            // Excel collections are 1-based, so the loop runs from 1 to Count inclusive.
            Microsoft.Office.Interop.Excel.Sheets worksheets = application.Sheets;
            for (int sheetCounter = 1; sheetCounter < worksheets.Count + 1; sheetCounter++)
            {
                string fName = "0";
                // Row 1 is treated as a header, so reading starts at row 2.
                int stroka = 2;
                int kodAction = 0;
                // Created once per sheet and reused for every row on it, so a workset
                // configuration set for one row stays on these options for later rows.
                OpenOptions openOpt = new OpenOptions();

                // Rows.Count is the row count of the whole sheet, so the loop normally ends at the
                // break on the first blank cell in column 1.
                while (stroka < worksheets[sheetCounter].Rows.Count)
                {
                    fName = fName = worksheets[sheetCounter].Cells[stroka, 1].Text;
                    if (String.IsNullOrEmpty(fName))
                    {
                        break;
                    }


                    string p1 = "";
                    p1 = p1 = worksheets[sheetCounter].Cells[stroka, 2].Text;

                    string p2 = "";
                    p2 = p2 = worksheets[sheetCounter].Cells[stroka, 1].Text;

                    string p3 = "";
                    p3 = p3 = worksheets[sheetCounter].Cells[stroka, 4].Text;

                    // Где лежат исходники
                    ModelPath path1 = ModelPathUtils.ConvertUserVisiblePathToModelPath(p1 + "\\" + p2);
                    string centralPath = path1.CentralServerPath;

                    bool workshareF = false;
                    // For a local path, the file header is read without opening the model to learn
                    // whether it is workshared. A server path is always treated as workshared.
                    if (!path1.ServerPath)
                    {
                        BasicFileInfo basicFileInfo = BasicFileInfo.Extract(p1 + "\\" + p2);
                        if (basicFileInfo.IsWorkshared)
                        {
                            workshareF = true;
                        }

                    }
                    else
                    {
                        workshareF = true;
                    }
                    // это, только если мы клинит
                    if (f1.cbx1.Checked)
                    {
                        if (workshareF)
                        {
                            IList<WorksetPreview> wsp = WorksharingUtils.GetUserWorksetInfo(path1);

                            IList<WorksetId> worksetsToClose = new List<WorksetId>();
                            IList<WorksetId> worksetsToOpen = new List<WorksetId>();
                            foreach (var r in wsp)
                            {
                                // The match is case-sensitive. For example, if tbx3 is "Link", a
                                // workset named "Link_AR" is left closed and one named "Levels" is
                                // opened.
                                if (r.Name.Contains(f1.tbx3.Text))
                                {
                                    worksetsToClose.Add(r.Id);
                                }
                                else
                                {
                                    worksetsToOpen.Add(r.Id);
                                }
                            }

                            // Because the configuration starts from CloseAllWorksets, any workset
                            // that is not explicitly opened stays closed.
                            WorksetConfiguration config = new WorksetConfiguration(WorksetConfigurationOption.CloseAllWorksets);
                            // запомним вид, откртыых и закрытх рабочих наборов
                            WorksetConfiguration cfgUser = openOpt.GetOpenWorksetsConfiguration();

                            if (worksetsToClose.Count > 0)
                            {
                                config.Close(worksetsToClose);
                            }
                            if (worksetsToOpen.Count > 0)
                            {
                                config.Open(worksetsToOpen);
                            }
                            // будем открывать файл для выгрузки
                            openOpt.SetOpenWorksetsConfiguration(config);
                        }
                    }
                    Document doc1 = app.OpenDocumentFile(path1, openOpt);


                    // Only 3D views are searched, and the first one whose name equals the text in
                    // tbx2 is kept.
                    List<View3D> collector = new FilteredElementCollector(doc1).OfClass(typeof(View3D)).Cast<View3D>().ToList();
                    int fVid = 0;
                    View finterestView = null;
                    foreach (Element firstElement in collector)
                    {
                        if (firstElement.Name == idVid)
                        {
                            finterestView = firstElement as View;
                            fVid = 1;
                            break;
                        }
                    }
                    // When no view matches, only a log entry is written, and the model is still
                    // purged, stripped of links and saved with all its views.
                    if (fVid == 0)
                    {
                        GARDELIX.Log.WriteT("В документе " + doc1.Title + " не найден вид " + idVid);
                    }
                    else
                    {

                        using (Transaction t = new Transaction(doc1))
                        {
                            t.Start("Удаление");
                            //приходиться фильтровать
                            List<View> viewsList = new FilteredElementCollector(doc1).OfClass(typeof(View)).Cast<View>().ToList();
                            List<ElementId> viewsIdRemove = new List<ElementId>();
                            for (int i = 0; i < viewsList.Count; i++)
                            {
                                try
                                {
                                    // Every other view is deleted, including sheets and schedules,
                                    // since those also derive from View. The empty catch skips
                                    // views that cannot be deleted, so the loop continues.
                                    if (viewsList[i].Id != finterestView.Id)
                                    {
                                        doc1.Delete(viewsList[i].Id);
                                    }
                                }
                                catch { }
                            }

                            t.Commit();
                        }
                    }

                    // The worksharing options are attached only to workshared documents.
                    // SaveAsCentral makes the saved copy a new central model.
                    WorksharingSaveAsOptions worksharingSaveAsOptions = new WorksharingSaveAsOptions();
                    worksharingSaveAsOptions.SaveAsCentral = true;
                    SaveAsOptions saveOptions = new SaveAsOptions();
                    // Overwriting lets a rerun replace earlier output in the destination folder.
                    saveOptions.OverwriteExistingFile = true;
                    if (doc1.IsWorkshared)
                    {
                        saveOptions.SetWorksharingOptions(worksharingSaveAsOptions);
                    }
                    using (Transaction t = new Transaction(doc1))
                    {
                        t.Start("Удаление");
                        // The purge and the link deletion share one transaction, so they commit
                        // together.
                        PurgeDocument.Purge(doc1);

                        // удаляем все линки
                        List<RevitLinkType> rvl = new FilteredElementCollector(doc1).OfClass(typeof(RevitLinkType)).Cast<RevitLinkType>().ToList();
                        List<ElementId> firstLinks = new List<ElementId>();
                        for (int ki = 0; ki < rvl.Count; ki++)
                        {
                            // Deleting a link type also removes its placed instances.
                            doc1.Delete(rvl[ki].Id);
                        }

                        t.Commit();
                    }

                    // вместо центрального файла сохраняем очищенный файл с тем же именем

                    ModelPath path11 = ModelPathUtils.ConvertUserVisiblePathToModelPath(p3 + "\\" + p2);
                    // The output keeps the source file name from column 1 but places it in the
                    // column 4 folder.
                    doc1.SaveAs(path11, saveOptions);

                   
                    if (doc1.IsWorkshared)
                    {
                        // After the central is saved, all ownership held in the new central is
                        // released before the document is closed.
                        WorksharingUtils.RelinquishOwnership(doc1, new RelinquishOptions(true), new TransactWithCentralOptions());
                    }

                    // Passing true saves any remaining changes when the document closes.
                    doc1.Close(true);
                    stroka++;
                }

                // These run once per sheet, so a workbook with several sheets logs and shows the
                // message several times.
                GARDELIX.Log.WriteT("Финиш плагина выгрузки очищенных моделей");
                MessageBox.Show("Модели были выгружены очищенными");
            }

            application.Quit();
        }
    }
}
