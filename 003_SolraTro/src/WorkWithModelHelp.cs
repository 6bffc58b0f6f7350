/*
 * Opens Revit model files for processing and closes them afterwards, optionally with chosen
 * worksets closed and Revit link types deleted. OpenDoc builds the full path with GetRightPath,
 * uses IsSharedModel to decide whether a workset configuration applies, and then opens the model
 * detached as the caller asks and with auditing on. When links are to be removed, the model is
 * opened and activated in the UI, and one transaction runs UnloadLinks and then
 * OpenSeveralWorksets. OpenSeveralWorksets commits and restarts that same transaction for each
 * workset it handles. CloseDoc closes the model again without saving, and EnsureRvtExtension
 * normalizes file names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.DB.Electrical;
using System.IO;

namespace SolraTro
{
    /// <summary>
    /// Holds only static helpers with no fields, so every call works on the Revit objects passed
    /// in.
    /// </summary>
    public class WorkWithModelHelp
    {
        /// <summary>
        /// Returns the opened document and reports through sharedModel whether the file was treated
        /// as workshared; failures while building the workset configuration are ignored, so the
        /// model then opens with Revit's default worksets.
        /// </summary>
        public static Document OpenDoc(string pathModel, string nameModel, UIApplication uiapp, bool closeWorksets, bool closeAllWorkSet, List<string> ListWorkSetsClose, DetachFromCentralOption detachFromCentralOption, ref bool sharedModel, bool unLoadLinks, UIDocument uidoc)
        {
            string fullModelPath = GetRightPath(pathModel) + nameModel;
            OpenOptions openopt = new OpenOptions();
            ModelPath modelPath = ModelPathUtils.ConvertUserVisiblePathToModelPath(fullModelPath);
            sharedModel = IsSharedModel(modelPath, pathModel, nameModel);
            try
            {
                // Workset settings are only built for workshared models, and only when worksets
                // are to be closed or links removed.
                if (sharedModel && (closeWorksets || unLoadLinks))
                {
                    // Reads the workset list from the file without opening the model.
                    IList<WorksetPreview> worksetPrevs = WorksharingUtils.GetUserWorksetInfo(modelPath);
                    IList<WorksetId> worksetsForClose = new List<WorksetId>();
                    IList<WorksetId> worksetsForOpen = new List<WorksetId>();
                    WorksetConfiguration worksetConfig = new WorksetConfiguration();
                    // When links are removed, every workset is closed at open time;
                    // OpenSeveralWorksets later opens the ones whose names match no entry in
                    // ListWorkSetsClose.
                    if (closeAllWorkSet || unLoadLinks)
                    {
                        foreach (WorksetPreview worksetPreview in worksetPrevs)
                            worksetsForClose.Add(worksetPreview.Id);
                        worksetConfig = new WorksetConfiguration(WorksetConfigurationOption.CloseAllWorksets);
                        var config = openopt.GetOpenWorksetsConfiguration();
                        if (worksetsForClose.Count > 0) worksetConfig.Close(worksetsForClose);
                        if (worksetsForOpen.Count > 0) worksetConfig.Open(worksetsForOpen);
                    }
                    else
                    {
                        foreach (WorksetPreview worksetPrev in worksetPrevs)
                        {
                            // This match is case-sensitive, unlike NotContainsAny: with the list
                            // {"Link"}, a workset named "Links_Arch" is closed but "links" stays
                            // open.
                            if (ListWorkSetsClose.Where(x => worksetPrev.Name.Contains(x)).Count() != 0)
                                worksetsForClose.Add(worksetPrev.Id);
                            else worksetsForOpen.Add(worksetPrev.Id);
                        }
                        worksetConfig = new WorksetConfiguration(WorksetConfigurationOption.CloseAllWorksets);
                        if (worksetsForClose.Count > 0) worksetConfig.Close(worksetsForClose);
                        if (worksetsForOpen.Count > 0) worksetConfig.Open(worksetsForOpen);
                    }
                    openopt.SetOpenWorksetsConfiguration(worksetConfig);
                }
            }
            catch (Exception)
            {
                
            }
            
            // Auditing is requested for every open, not only for shared models.
            openopt.Audit = true;
            openopt.DetachFromCentralOption = detachFromCentralOption;
            Document doc = null;
            UIDocument uidocLink = null;
            // Opening through the UI is what produces uidocLink, which OpenSeveralWorksets needs
            // for ShowElements; without link removal, the model opens with no UI.
            if (unLoadLinks)
            {
                uidocLink = uiapp.OpenAndActivateDocument(modelPath, openopt, false);
                doc = uidocLink.Document;
            }
            else
            {
                doc = uiapp.Application.OpenDocumentFile(modelPath, openopt);
            }
            if (unLoadLinks)
            {
                using (Transaction t = new Transaction(doc))
                {
                    t.Start("DorriTia_Bim" + TR.GT(" Подготовка модели"));
                    try
                    {
                        UnloadLinks(doc);
                    }
                    catch
                    {

                    }
                    try
                    {
                        OpenSeveralWorksets(doc, uidocLink, ListWorkSetsClose, t);
                    }
                    catch
                    {
                        // Наборы остались закрытыми: модель не готова, ошибку получает вызывающий
                        throw;
                    }
                   
                    t.Commit();
                }
            }
            return doc;
        }

        /// <summary>
        /// Paths containing "RSN" get a trailing "/" and all other paths a trailing "\"; a path
        /// that already ends with its separator is returned unchanged.
        /// </summary>
        public static string GetRightPath(string nameFilePath)
        {
            string pathsRVT = "";
            if (nameFilePath.Contains("RSN"))
            {
                if (!nameFilePath.EndsWith("/")) pathsRVT = nameFilePath + "/";
                else pathsRVT = nameFilePath;
            }
            else
            {
                if (!nameFilePath.EndsWith("\\"))
                {
                    pathsRVT = nameFilePath + "\\";
                    pathsRVT = pathsRVT.Replace("\\", "\\");
                }
                else pathsRVT = nameFilePath.Replace("\\", "\\");

            }
            return pathsRVT;
        }
        /// <summary>
        /// Local files are checked with BasicFileInfo.Extract, which reads the file header, while
        /// server paths skip that check; any path containing "RSN" counts as shared.
        /// </summary>
        public static bool IsSharedModel(ModelPath modelPath, string pathModel, string nameModel)
        {
            bool shared = false;
            if (modelPath.ServerPath == false)
            {
                BasicFileInfo bim = BasicFileInfo.Extract(pathModel + "\\" + nameModel);
                if (bim.IsWorkshared) shared = true;
            }
            if (pathModel.Contains("RSN")) shared = true;
            return shared;
        }
        /// <summary>
        /// Deletes the RevitLinkType behind each link instance, and deleting a type also removes
        /// its instances. When several instances share a type, GetElement returns null after the
        /// first deletion, and the catch absorbs the resulting exception, so each type is deleted
        /// only once.
        /// </summary>
        public static void UnloadLinks(Document doc)
        {
            List<RevitLinkInstance> links = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>().ToList<RevitLinkInstance>();

            foreach (RevitLinkInstance link in links)
            {
                try
                {
                    RevitLinkType linkType = doc.GetElement(link.GetTypeId()) as RevitLinkType;
                    doc.Delete(linkType.Id);
                }
                catch
                {

                }

                

            }
        }
        /// <summary>
        /// Expects tx to be started on entry and leaves it started again on return, so the caller's
        /// Commit applies the deletion of the last temporary tray.
        /// </summary>
        public static void OpenSeveralWorksets(Document doc, UIDocument uidoc, List<string> ListWorksetsForClose, Transaction tx)
        {
            FilteredWorksetCollector col = new FilteredWorksetCollector(doc).OfKind(WorksetKind.UserWorkset);
            var list = col.ToWorksets();
            foreach (Workset workset in list)
            {
                if (!workset.IsOpen)
            {
                    // Only closed user worksets whose names match no entry in the list are
                    // handled.
                    if (NotContainsAny(workset.Name, ListWorksetsForClose))
                    {
                        // First throws when the model has no cable tray type or no level. The
                        // exception passes through OpenDoc to its caller, so the remaining
                        // worksets are skipped and the model is not used.
                        ElementId categid = new FilteredElementCollector(doc).WhereElementIsElementType().OfClass(typeof(CableTrayType)).ToElementIds().First();
                        var lvl = new FilteredElementCollector(doc).OfClass(typeof(Level)).ToElementIds().First();
                        // The tray runs vertically from the origin for one internal unit, which is
                        // one foot.
                        CableTray ct = CableTray.Create(doc, categid, new XYZ(0, 0, 0), new XYZ(0, 0, 1), lvl);
                        ElementId ctId = ct.Id;
                        Parameter worksetParam = ct.get_Parameter(BuiltInParameter.ELEM_PARTITION_PARAM);
                        // If the workset parameter is missing or read-only, the tray stays on its
                        // default workset.
                        if (worksetParam != null && !worksetParam.IsReadOnly) worksetParam.Set(workset.Id.IntegerValue);
                        List<ElementId> ids = new List<ElementId>();
                        ids.Add(ctId);
                        // The commit makes the tray exist in the model before ShowElements, and
                        // the restart lets the tray be deleted in a new transaction under the same
                        // name.
                        tx.Commit();
                        uidoc.ShowElements(ids);
                        tx.Start("DorriTia_Bim" + TR.GT(" Подготовка модели"));
                        doc.Delete(ctId);
                    }
                }
            }


        }

        /// <summary>
        /// The match ignores case, and empty entries are skipped: "ARCH_Links" against {"",
        /// "links"} returns false, and an empty source returns true.
        /// </summary>
        public static bool NotContainsAny(string source, List<string> values)
        {
            if (string.IsNullOrEmpty(source)) return true;

            foreach (var v in values)
            {
                if (string.IsNullOrEmpty(v)) continue;
                if (source.IndexOf(v, StringComparison.OrdinalIgnoreCase) >= 0)
                    return false;
            }
            return true;
        }

        public static void CloseDoc(Document docWork, UIApplication uiapp)
        {
            List<Document> docsOpen = uiapp.Application.Documents.Cast<Document>().ToList<Document>().Where((Document x) => x.IsLinked == false).Select((Document x) => x).ToList<Document>();
            TempBufferDoc.EnsureOpenAndActive(uiapp);
            // Passing false closes without saving, so the deleted link types and the temporary
            // trays never reach the file. TempBufferDoc.EnsureOpenAndActive runs first because
            // Revit's API will not close the active document, and OpenDoc may have activated this
            // one.
            docWork.Close(false);
        }

        /// <summary>
        /// Blank or null input is returned unchanged; the check ignores case, so "Plan.RVT" is kept
        /// as it is and "Plan" becomes "Plan.rvt".
        /// </summary>
        public static string EnsureRvtExtension(string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName))
                return fileName;

            // Если строка уже содержит .rvt в конце - возвращаем как есть
            if (!fileName.EndsWith(".rvt", StringComparison.OrdinalIgnoreCase))
            {
                fileName += ".rvt";
            }

            return fileName;
        }



    }




}
