/*
 * Runs a Revit command that checks a license and records one use, then shows a form listing the
 * document's sheet sets, DWG export setups and title block string parameters, and exports the
 * chosen sets when the form's OK button is clicked. There are two export modes. In the first, each
 * sheet set is exported in one call with the chosen setup. In the second, every later sheet of a
 * set is merged onto its first sheet: the sheet is exported to a temporary DWG, imported back at
 * an offset, and its title block and viewports are moved across, then the first sheet is exported
 * once. Sets from linked models are exported by unloading the link, opening its file on its own,
 * exporting, closing without saving and reloading the link. Model edits made for an export are
 * rolled back afterwards.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Manual mode: the command opens, rolls back and commits its own transactions.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class ExportToDWG : IExternalCommand
    {
        /// <summary>
        /// Filled in Execute and read later by the click handler and helpers. Helpers that take a
        /// document parameter still use the host document `doc` to look up export setups, viewports
        /// and link types.
        /// </summary>
        UIDocument uidoc;
        /// <summary>
        /// Form shown modally by Execute; Ok_Click reads its controls while it is open.
        /// </summary>
        FrmExportToDWG f1;
        Document doc;
        Autodesk.Revit.ApplicationServices.Application app;
        UIApplication uiapp;

        /// <summary>
        /// Stripped from view names in GetAllSheets before they become sheet names.
        /// </summary>
        public char[] invalidChars = new char[]
        { '\\', '/', ':', '*', '?', '"', '<', '>', '|',';', '{', '}' };

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;
            doc = uidoc.Document;

            string tabName = "LannoVo";
            // License codes 1, -1, 2 and 3 let the command go on. Any other code shows the
            // activation dialog and returns Failed before any export data is gathered.
            int liccode = Torrefen.LicWorker.IsLicValid(tabName);
            if (Math.Abs(liccode) != 1)
                if (liccode != 2)
                    if (liccode != 3)
                    {
                        Torrefen.FActivateN f = new Torrefen.FActivateN(tabName);
                        f.ShowDialog();
                        f.Dispose();
                        return Result.Failed;
                    }

            // One use is recorded with today's date on each run that passes the license check,
            // even if nothing is exported.
            var s = new ElriBex.StatPlugin
            {
                dat = System.DateTime.Now.Date,
                cnt = 1,
                pluginname = "1.Общие: Выгрузка в DWG"
            };
            ElriBex.DBStat.SaveStatPlugin(s);


            // Names of the DWG export setups saved in the host document. Ok_Click later resolves
            // the selected name back to its setup element.
            var exportTypes = new FilteredElementCollector(doc).WherePasses(new ElementClassFilter(typeof(ExportDWGSettings))).ToElements().Select(x => x.Name).ToList();
            var sheetSets = new FilteredElementCollector(doc).OfClass(typeof(ViewSheetSet)).WhereElementIsNotElementType().ToElements().Select(x => x.Name).ToList();
            // String parameters of placed title blocks, handed to the form. This file does not
            // read them back.
            var listaParametrov = GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory> { BuiltInCategory.OST_TitleBlocks }, new List<StorageType> { StorageType.String }, true, true);
            f1 = new FrmExportToDWG(sheetSets, exportTypes, listaParametrov, doc);
            // The handler is attached before the modal ShowDialog, so all exporting happens inside
            // the button click. Execute returns Succeeded whatever the user does in the form.
            f1.btnOk.Click += new System.EventHandler(Ok_Click);
            f1.ShowDialog();

            return Result.Succeeded;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            // Checks run in order: export setup chosen, folder text given, folder exists. The
            // first failure shows a message and nothing is exported.
            var typeExportName = f1.cbx2.SelectedItem as string;
            if (AllChecks.CheckEmptyStringWithMessage(typeExportName, TR.GT("Не был выбран тип экспорта!"))) return;

            var selectFolder = f1.textBox1.Text;
            if (AllChecks.CheckEmptyStringWithMessage(selectFolder, TR.GT("Не была выбрана папка для выгрузки!"))) return;

            if (!Directory.Exists(selectFolder))
            {
                MessageBox.Show("Не найдена указанная папка для выгрузки!");
                return;
            }
            //если разные файлы для каждого листа
            if (!f1.chbxToOneFile.Checked)
            {
                //выгрузка своих листов
                #region
                for (int i = 0; i <= f1.chlb1.Items.Count - 1; i++)
                {
                    // The list holds host sheet set names; unchecked ones are skipped and each
                    // checked one is exported separately.
                    if (!f1.chlb1.GetItemChecked(i)) continue;
                    var item = f1.chlb1.Items[i].ToString();
                    ExportToDWGSheet(item, typeExportName, doc, selectFolder);


                }
                #endregion
                //выгрузка листов из связей
                #region
                var treeNodesСвязи = HelpForms.GetAllNodes(f1.tvw1).Where(x => x.Checked && x.Nodes.Count == 0).Select(x => x).ToList();
                // Only checked leaf nodes are sheet sets. Each one's parent node text is matched
                // against the title of a loaded link document.
                foreach (var tn in treeNodesСвязи)
                {
                    // The list of loaded link documents is rebuilt for every node, so it reflects
                    // the state after the previous node's link was unloaded and reloaded.
                    var revitLinkInstances = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements().Where(x => ((RevitLinkInstance)x).GetLinkDocument() != null).Select(x => ((RevitLinkInstance)x).GetLinkDocument()).Distinct().ToList();

                    // The first loaded link whose document title equals the parent node's text is
                    // taken.
                    var linkDoc = revitLinkInstances.Where(x => x.Title == tn.Parent.Text).Select(x => x).FirstOrDefault();
                    OpendocLinkAndExportToDWG(tn.Text, typeExportName, doc, linkDoc, app, selectFolder);
                }
                #endregion
            }
            //если все листы в один файл
            else
            {
                //выгрузка своих листов
                #region
                for (int i = 0; i <= f1.chlb1.Items.Count - 1; i++)
                {
                    if (!f1.chlb1.GetItemChecked(i)) continue;
                    var item = f1.chlb1.Items[i].ToString();
                    // Same walk over checked host sets as above, but each set is merged onto its
                    // first sheet before export.
                    ExportToOneFileDWGSheet(item, typeExportName, doc, selectFolder);

                }
                #endregion
                //выгрузка листов из связей
                #region
                var treeNodesСвязи = HelpForms.GetAllNodes(f1.tvw1).Where(x => x.Checked && x.Nodes.Count == 0).Select(x => x).ToList();
                foreach (var tn in treeNodesСвязи)
                {
                    var revitLinkInstances = new FilteredElementCollector(doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements().Where(x => ((RevitLinkInstance)x).GetLinkDocument() != null).Select(x => ((RevitLinkInstance)x).GetLinkDocument()).Distinct().ToList();

                    var linkDoc = revitLinkInstances.Where(x => x.Title == tn.Parent.Text).Select(x => x).FirstOrDefault();
                    // Linked sets in merge mode go through the same unload, open, export, close
                    // and reload sequence.
                    OpendocLinkAndExportToDWGToOneFileDWGSheet(tn.Text, typeExportName, doc, linkDoc, app, selectFolder);
                }
                #endregion
            }


        }
        /// <summary>
        /// выгрузка листов из переданного документа
        /// </summary>
        private void ExportToDWGSheet(string sheetset, string typeExportName, Document _doc, string selectFolder)
        {
            // The transaction exists so GetAllSheets can create sheets for views that are not
            // sheets. Rolling it back after the export removes those temporary sheets from `_doc`.
            using (Transaction tx = new Transaction(_doc))
            {
                tx.Start("LannoVo" + TR.GT(" Экспорт в DWG"));

                // The setup is looked up by name in the host document even when `_doc` is an
                // opened link file, so link sheets are exported with the host's options.
                var exportDWGSettings = new FilteredElementCollector(doc).WherePasses(new ElementClassFilter(typeof(ExportDWGSettings))).Cast<ExportDWGSettings>().Where(x => ((Element)x).Name == typeExportName).Select(x => x).FirstOrDefault();
                // Returning here leaves the started transaction uncommitted, and disposing it
                // rolls it back.
                if (AllChecks.CheckNull(exportDWGSettings, TR.GT("Не найден тип выгрузки!"))) return;
                DWGExportOptions dWGExportOptions = exportDWGSettings.GetDWGExportOptions();

                var sheetSets = new FilteredElementCollector(_doc).OfClass(typeof(ViewSheetSet)).WhereElementIsNotElementType().ToElements();
                // The set is matched by name. If no set has that name, nothing is exported and the
                // transaction is still rolled back.
                var selectset = sheetSets.ToList().Where(x => x.Name == sheetset).Select(x => (ViewSheetSet)x).FirstOrDefault();
                if (selectset != null)
                {
                    var viewSheets = GetAllSheets(selectset);
                    List<ElementId> listIds = viewSheets.Select(x => x.Id).ToList();
                    // All sheets of the set are passed in a single Export call into the chosen
                    // folder.
                    _doc.Export(selectFolder, "", listIds, dWGExportOptions);
                }
                tx.RollBack();
            }
        }

        /// <summary>
        /// Merges a sheet set onto its first sheet. Take an example: the first sheet's title block
        /// box runs from (0,0) to (1.38,0.97), so the insertion point is (1.38,0). A second sheet's
        /// box runs from (0.1,0.05) to (1.48,1.02), giving dx = 1.28 and dy = -0.05. Its imported
        /// DWG, title block and viewports are all shifted by that offset, and the insertion point
        /// then moves right by its width, 1.38, to (2.76,0).
        /// </summary>
        private void ExportToOneFileDWGSheet(string sheetset, string typeExportName, Document _doc, string selectFolder)
        {
            using (Transaction tx = new Transaction(_doc))
            {
                var exportDWGSettings = new FilteredElementCollector(doc).WherePasses(new ElementClassFilter(typeof(ExportDWGSettings))).Cast<ExportDWGSettings>().Where(x => ((Element)x).Name == typeExportName).Select(x => x).FirstOrDefault();
                if (AllChecks.CheckNull(exportDWGSettings, TR.GT("Не найден тип выгрузки!"))) return;
                DWGExportOptions dWGExportOptions = exportDWGSettings.GetDWGExportOptions();
                // With MergedViews on, each exported sheet's views go into one DWG instead of
                // separate referenced files.
                dWGExportOptions.MergedViews = true;
                var sheetSets = new FilteredElementCollector(_doc).OfClass(typeof(ViewSheetSet)).WhereElementIsNotElementType().ToElements();
                var selectset = sheetSets.ToList().Where(x => x.Name == sheetset).Select(x => (ViewSheetSet)x).FirstOrDefault();


                //Добавление рамки
                tx.Start("LannoVo" + TR.GT(" Экспорт в DWG"));

                // Only the first viewport in the collection is examined (see the break below).
                // Among its valid types, the first one whose show-border parameter is 0 is kept in
                // vpType1 and later assigned to recreated viewports.
                var viewports = new FilteredElementCollector(_doc).OfClass(typeof(Autodesk.Revit.DB.Viewport)).WhereElementIsNotElementType().ToElements();

                //1-й вид с рамкой
                Element vpType1 = null;
                if (viewports.Count != 0)
                {
                    foreach (var e in viewports)
                    {
                        if (e is Autodesk.Revit.DB.Viewport)
                        {
                            Autodesk.Revit.DB.Viewport vp = e as Autodesk.Revit.DB.Viewport;
                            if (vp != null)
                            {
                                var vpTypes = vp.GetValidTypes();
                                foreach (var vpType in vpTypes)
                                {
                                    var tt = _doc.GetElement(vpType);
                                    //если типоразмер без рамки
                                    if (tt.get_Parameter(BuiltInParameter.VIEWPORT_ATTR_SHOW_BORDER) != null)
                                    {
                                        int currentviewport = tt.get_Parameter(BuiltInParameter.VIEWPORT_ATTR_SHOW_BORDER).AsInteger();
                                        if (currentviewport == 0)
                                        {
                                            vpType1 = tt;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                }


                // If the named set is not found, nothing is exported and the transaction is rolled
                // back at the end.
                if (selectset != null)
                {
                    var viewSheets = GetAllSheets(selectset);
                    if (viewSheets.Count != 0)
                    {
                        // The first sheet in the order produced by GetAllSheets is the one every
                        // later sheet is merged onto.
                        var firstvs = viewSheets[0];

                        var Osnnadpisi = new FilteredElementCollector(_doc).OfCategory(BuiltInCategory.OST_TitleBlocks).WhereElementIsNotElementType().ToElements();

                        // This box is the title block's box, or failing that the extent of the
                        // sheet's viewports. If neither exists, a message is shown and the method
                        // returns, which rolls back the transaction on dispose.
                        BoundingBoxXYZ bbOsnNadpis = getBBOsnNadpis(Osnnadpisi, firstvs);
                        if (AllChecks.CheckNull(bbOsnNadpis, TR.GT("Не была найдена основная надпись на листе ") + firstvs.SheetNumber + "!")) return;
                        // The insertion point takes X from the box's right edge and Y from its
                        // bottom, so each later sheet is placed to the right of the one before.
                        var minPointfirstvs = bbOsnNadpis.Min;
                        var maxPointLastvs = bbOsnNadpis.Max;

                        //точка вставки основной надписи
                        XYZ vstOsnNadpisBP = new XYZ(maxPointLastvs.X, minPointfirstvs.Y, 0);




                        // Starts at the second sheet; the first sheet stays in place as the
                        // target.
                        for (int i = 1; i < viewSheets.Count; i++)
                        {
                            var vs = viewSheets[i];
                            var OsnNadpis = getOsnNadpis(Osnnadpisi, vs);
                            //Копирование надписи
                            #region
                            var bbOsnNadpis1 = getBBOsnNadpis(Osnnadpisi, vs);
                            // A sheet with no box shows a message and is skipped, and the
                            // insertion point does not move.
                            if (AllChecks.CheckNull(bbOsnNadpis1, TR.GT("Не была найдена основная надпись на листе ") + vs.SheetNumber + "!")) continue;     //если мы не нашли основную надпись
                            // The width is what moves the insertion point on after this sheet is
                            // placed.
                            var lengthX = bbOsnNadpis1.Max.X - bbOsnNadpis1.Min.X;
                            var lengthY = bbOsnNadpis1.Max.Y - bbOsnNadpis1.Min.Y;
                            //если он не на том же листе, ставим ее в ту же точку
                            List<ElementId> listOsnNadpis = new List<ElementId>();
                            if (OsnNadpis != null)
                            {
                                // The title block is copied onto the first sheet at the same sheet
                                // coordinates (identity transform) and moved by the offset further
                                // down.
                                listOsnNadpis = ElementTransformUtils.CopyElements(vs, new List<ElementId> { OsnNadpis.Id }, firstvs, Transform.Identity, new CopyPasteOptions()).ToList();

                            }
                            //Скрытие видов текущего титульника c помощью тэмп файлов 
                            string picPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Desktop);

                            // The sheet number is reduced to printable ASCII with slashes removed
                            // for use in a file name. For example, "A-01/2" becomes "A-012".
                            var newname1 = vs.SheetNumber;
                            newname1 = Regex.Replace(newname1, @"[^\u0020-\u007E]", string.Empty);
                            newname1 = newname1.Replace("/", "");
                            var tempfilename = GetTempFileName(newname1, "dwg");

                            // Only this sheet is exported, with the merged-view options, into the
                            // temp folder under the timestamped name that is imported just below.
                            _doc.Export(Path.GetTempPath(), Path.GetFileName(tempfilename), new List<ElementId>() { vs.Id }, dWGExportOptions);

                            int scale = 1;
                            ImportColorMode colormode = ImportColorMode.Inverted;
                            ImportPlacement pl = ImportPlacement.Origin;
                            ImportUnit unit = ImportUnit.Default;
                            // Origin placement, scale 1 and this view only put the DWG on the
                            // first sheet at the source sheet's coordinates. It is shifted by the
                            // same offset further down, so it lines up with the moved title block
                            // and viewports.
                            DWGImportOptions opt = new DWGImportOptions()
                            {
                                AutoCorrectAlmostVHLines = true,
                                OrientToView = true,
                                ThisViewOnly = true,
                                VisibleLayersOnly = true,
                                CustomScale = scale,
                                ColorMode = colormode,
                                Placement = pl,
                                Unit = unit
                            };
                            //Import dwg in view.
                            ElementId idinsertview = new ElementId(0);
                            _doc.Import(tempfilename, opt, firstvs, out idinsertview);

                            // Offset that carries this sheet's box minimum onto the current
                            // insertion point.
                            var dx = vstOsnNadpisBP.X - bbOsnNadpis1.Min.X;
                            var dy = vstOsnNadpisBP.Y - bbOsnNadpis1.Min.Y;


                            //Перемещение рамки и основной нпдписи 
                            if (listOsnNadpis.Count != 0) ElementTransformUtils.MoveElement(_doc, listOsnNadpis[0], new XYZ(dx, dy, 0));
                            else
                            {
                                // With no title block to move, the box itself is shifted so the
                                // recorded corners match the placed position.
                                bbOsnNadpis1.Min = bbOsnNadpis1.Min + new XYZ(dx, dy, 0);
                                bbOsnNadpis1.Max = bbOsnNadpis1.Max + new XYZ(dx, dy, 0);
                            }

                            minPointfirstvs = bbOsnNadpis1.Min;
                            maxPointLastvs = bbOsnNadpis1.Max;
                            // The insertion point moves right by this sheet's width and keeps the
                            // same Y, so sheets line up along the bottom edge of the first one.
                            vstOsnNadpisBP = vstOsnNadpisBP + new XYZ(lengthX, 0, 0);
                            try
                            {
                                if (listOsnNadpis.Count != 0) _doc.Delete(listOsnNadpis[0]);
                            }
                            catch { }

                            //Получение листов в нутри чертежа и копирование их под импорт
                            var viewports1 = vs.GetAllViewports();
                            //элемент копирования с видом
                            foreach (var vpE in viewports1)
                            {

                                // Each viewport of the source sheet is recreated on the first
                                // sheet at its old center plus the offset. The old viewport is
                                // deleted first because a non-legend view can be placed on only
                                // one sheet.
                                Autodesk.Revit.DB.Viewport vp = _doc.GetElement(vpE) as Viewport;
                                var v = _doc.GetElement(vp.ViewId) as Autodesk.Revit.DB.View;
                                var vpviewid = vp.ViewId;
                                var vpc = vp.GetBoxCenter();
                                var nvName = vp.get_Parameter(BuiltInParameter.VIEWPORT_VIEW_NAME).AsString();

                                // The name is made unique against the first sheet's viewport view
                                // names before the new viewport is given it.
                                nvName = GetNewNameForViewport(firstvs, nvName, _doc);
                                try
                                {
                                    _doc.Delete(vp.Id);
                                }
                                catch { }

                                //если это легенда, то копируем ее, иначе нет
                                try
                                {
                                    // A legend is placed through a dependent duplicate. Any other
                                    // view is placed directly and renamed to the unique name.
                                    // Failures in either branch are ignored and that viewport is
                                    // dropped.
                                    if (v.ViewType == ViewType.Legend)
                                    {
                                        ElementId nvnviid = v.Duplicate(ViewDuplicateOption.AsDependent);
                                        Viewport nvp = Viewport.Create(_doc, firstvs.Id, nvnviid, vpc + new XYZ(dx, dy, 0));
                                        if (vpType1 != null && nvp != null) nvp.ChangeTypeId(vpType1.Id);
                                    }
                                    else
                                    {
                                        Viewport newvp = Viewport.Create(_doc, firstvs.Id, vpviewid, vpc + new XYZ(dx, dy, 0));
                                        newvp.get_Parameter(BuiltInParameter.VIEWPORT_VIEW_NAME).Set(nvName);
                                        if (vpType1 != null) newvp.ChangeTypeId(vpType1.Id);
                                    }
                                }
                                catch
                                {
                                }

                            }
                            // The imported DWG instance gets the same offset as the title block
                            // and viewports.
                            ElementTransformUtils.MoveElement(_doc, idinsertview, new XYZ(dx, dy, 0));
                            // Regenerates so the next sheet's bounding boxes and viewport lookups
                            // see the elements already moved.
                            _doc.Regenerate();
                            #endregion
                        }
                        // After every sheet is merged, only the first sheet is exported to the
                        // chosen folder.
                        _doc.Export(selectFolder, "", new List<ElementId>() { firstvs.Id }, dWGExportOptions);
                    }

                }
                // The rollback discards the copied title blocks, imports, moved viewports and
                // renamed views, and any sheets created for views that are not sheets.
                tx.RollBack();
            }

        }

        /// <summary>
        /// выгрузка листов из открытого связанного файла
        /// </summary>
        private void OpendocLinkAndExportToDWG(string sheetset, string typeExportName, Document _doc, Document _linkDoc, Autodesk.Revit.ApplicationServices.Application _app, string selectFolder)
        {
            // The transaction is not started here. ReloadLink starts and commits it around a
            // regeneration once the link is back. The steps run in order: unload, open, export,
            // close and reload.
            using (Transaction tx = new Transaction(doc))
            {
                #region
                RevitLinkType rlt = null;
                Document openedDoc = null;
                UnLoadLink(_app, _linkDoc, _doc, ref rlt, ref openedDoc);
                #endregion
                //выгружаем DWG
                if (openedDoc != null)
                {
                    ExportToDWGSheet(sheetset, typeExportName, openedDoc, selectFolder);
                }

                // The opened copy is closed without saving. Its export transaction has already
                // been rolled back.
                openedDoc.Close(false);
                ReloadLink(rlt, _doc, tx);
            }
        }

        /// <summary>
        /// Same sequence as OpendocLinkAndExportToDWG, but with the merge-to-one-sheet export.
        /// </summary>
        private void OpendocLinkAndExportToDWGToOneFileDWGSheet(string sheetset, string typeExportName, Document _doc, Document _linkDoc, Autodesk.Revit.ApplicationServices.Application _app, string selectFolder)
        {

            using (Transaction tx = new Transaction(doc))
            {
                #region
                RevitLinkType rlt = null;
                Document openedDoc = null;
                UnLoadLink(_app, _linkDoc, _doc, ref rlt, ref openedDoc);
                #endregion
                //выгружаем DWG
                if (openedDoc != null)
                {
                    ExportToOneFileDWGSheet(sheetset, typeExportName, openedDoc, selectFolder);
                }

                openedDoc.Close(false);

                ReloadLink(rlt, _doc, tx);
            }
        }

        /// <summary>
        /// Fills rlt with the matched link's type and openedDoc with the link file opened as a
        /// separate document. Both are passed by ref to the caller, which reloads and closes them.
        /// </summary>
        private void UnLoadLink(Autodesk.Revit.ApplicationServices.Application _app, Document _linkDoc, Document _doc, ref RevitLinkType rlt, ref Document openedDoc)
        {
            // Path data is read before unloading, since the link document object is no longer
            // usable once its link is unloaded.
            bool isWorkshared = _linkDoc.IsWorkshared;
            ModelPath ModPath = null;
            string ModPathName = "";
            string linkTitle = _linkDoc.Title;
            if (isWorkshared) ModPath = _linkDoc.GetWorksharingCentralModelPath();
            else ModPathName = _linkDoc.PathName;




            //Выгружаем связь                   
            var revitLinkInstances = new FilteredElementCollector(_doc).OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements();

            // The first instance whose loaded document title matches is used. A top-level link
            // type, whose parent id is -1, is unloaded directly. A nested one is unloaded through
            // its parent. In both cases rlt keeps the instance's own type.
            foreach (var rli in revitLinkInstances)
            {
                if (rli is RevitLinkInstance)
                {
                    RevitLinkInstance ff = rli as RevitLinkInstance;
                    if (ff != null)
                    {
                        if (ff.GetLinkDocument() != null)
                        {
                            if (ff.GetLinkDocument().Title == _linkDoc.Title)
                            {
                                rlt = (RevitLinkType)doc.GetElement(ff.GetTypeId());
                                ElementId parent = rlt.GetParentId();
                                if (parent == new ElementId(-1)) rlt.Unload(new SaveCoordinates());
                                else ((RevitLinkType)doc.GetElement(parent)).Unload(new SaveCoordinates());

                                break;
                            }
                        }
                    }
                }
            }
            //если связь  - RVT файл, то загружаем его

            if (isWorkshared)
            {
                // A workshared link is opened detached from central with worksets kept and every
                // workset open, so the copy is not tied to the central model and all worksets
                // load.
                OpenOptions openOptions = new OpenOptions();
                openOptions.DetachFromCentralOption = DetachFromCentralOption.DetachAndPreserveWorksets;
                WorksetConfiguration wConfig = new WorksetConfiguration(WorksetConfigurationOption.OpenAllWorksets);
                openOptions.SetOpenWorksetsConfiguration(wConfig);
                openedDoc = _app.OpenDocumentFile(ModPath, openOptions);
            }
            else openedDoc = _app.OpenDocumentFile(ModPathName);


        }

        /// <summary>
        /// Reloads the same type or parent that UnLoadLink unloaded. It then uses the caller's
        /// unstarted transaction for a commit that holds only a regeneration, and it runs even when
        /// rlt is null.
        /// </summary>
        private void ReloadLink(RevitLinkType rlt, Document _doc, Transaction tx)
        {
            if (rlt != null)
            {
                ElementId parent2 = rlt.GetParentId();
                //если родителя нет - обновляем ее, если есть, обновляем его
                if (parent2 == new ElementId(-1)) rlt.Reload();
                else ((RevitLinkType)doc.GetElement(parent2)).Reload();
            }
            tx.Start("LannoVo" + TR.GT(" Обновление документа"));
            _doc.Regenerate();
            tx.Commit();
        }

        /// <summary>
        /// Returns the box of the first title block owned by the sheet, in sheet coordinates.
        /// Without one, it returns a box spanning all viewport corners, and null if the sheet has
        /// no viewports. For example, viewport boxes (1,1)-(2,2) and (3,0)-(4,1) give (1,0)-(4,2).
        /// </summary>
        private BoundingBoxXYZ getBBOsnNadpis(IList<Element> Osnnadpisi, ViewSheet vsFirst)
        {
            var firstvsOsnNadpis = Osnnadpisi.Where(x => x.OwnerViewId == vsFirst.Id).Select(x => x).FirstOrDefault();
            BoundingBoxXYZ result = null;
            if (firstvsOsnNadpis != null)
            {
                result = firstvsOsnNadpis.get_BoundingBox(vsFirst);
            }
            else
            {
                var firstviewports = vsFirst.GetAllViewports().Where(x => doc.GetElement(x) is Viewport).Select(x => (Viewport)doc.GetElement(x)).ToList();
                if (firstviewports.Count > 0)
                {
                    var boundingBoxViewport = firstviewports.Select(x => x.get_BoundingBox(vsFirst)).ToList();
                    var listMinmaxtPoints = boundingBoxViewport.Select(x => x.Min).ToList();
                    listMinmaxtPoints.AddRange(boundingBoxViewport.Select(x => x.Max).ToArray());

                    var listxMinPoints = listMinmaxtPoints.Select(x => x.X).ToList();
                    var listyMinPoints = listMinmaxtPoints.Select(x => x.Y).ToList();

                    if (listxMinPoints.Count > 1)
                    {
                        XYZ newMinPoint = new XYZ(listxMinPoints.Min(), listyMinPoints.Min(), 0);
                        XYZ newMaxPoint = new XYZ(listxMinPoints.Max(), listyMinPoints.Max(), 0);

                        result = new BoundingBoxXYZ();
                        result.Min = newMinPoint;
                        result.Max = newMaxPoint;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// First title block owned by the sheet, or null. The merge uses it to copy the title block
        /// onto the first sheet.
        /// </summary>
        private Element getOsnNadpis(IList<Element> Osnnadpisi, ViewSheet vsFirst)
        {
            var firstvsOsnNadpis = Osnnadpisi.Where(x => x.OwnerViewId == vsFirst.Id).Select(x => x).FirstOrDefault();
            return firstvsOsnNadpis;
        }

        /// <summary>
        /// Gives the temp folder path, then the base name, an underscore,
        /// day.month.year_hour-minutes-seconds, a dot and the extension. For example, base "A-012"
        /// with "dwg" ends in
        /// "A-012_&lt;day&gt;.&lt;month&gt;.&lt;year&gt;_&lt;H&gt;-&lt;mm&gt;-&lt;ss&gt;.dwg".
        /// </summary>
        public string GetTempFileName(string BaseFileName, string Ext)
        {
            string temp = Path.GetTempPath();
            string tempFilename = Path.Combine(temp, String.Format(BaseFileName + "_{0:dd.MM.yyy_H-mm-ss}." + Ext, DateTime.Now));
            return tempFilename;
        }

        public string GetNewNameForViewport(ViewSheet vsFirst, string oldName, Document _doc)
        {
            string newName = oldName;

            var firstviewports = vsFirst.GetAllViewports();
            foreach (var elid in firstviewports)
            {
                Autodesk.Revit.DB.Viewport vp = _doc.GetElement(elid) as Autodesk.Revit.DB.Viewport;
                string nvName1 = vp.get_Parameter(BuiltInParameter.VIEWPORT_VIEW_NAME).AsString();
                if (nvName1 == newName) newName = GetNewNameForViewport(vsFirst, "\u2063" + newName, _doc);
            }
            return newName;
        }

        /// <summary>
        /// Sheets in the set are kept as they are. Other views get temporary sheets, which needs an
        /// open transaction in the set's document; both export methods start one before calling
        /// this. The result is ordered by ViewSheetComparer.
        /// </summary>
        public List<ViewSheet> GetAllSheets(ViewSheetSet selectset)
        {

            var listElemnts = selectset.Views;
            List<ViewSheet> listview = new List<ViewSheet>();
            foreach (Element item in listElemnts)
            {
                if (item is ViewSheet)
                {
                    listview.Add((ViewSheet)item);
                }
                else
                {
                    if (item is Autodesk.Revit.DB.View)
                    {
                        //добавляем на новый лист
                        try
                        {
                            // Views in the set that are not sheets are put on a new sheet without
                            // a title block in the set's document, named after the view with the
                            // invalid characters removed. A view that cannot be placed is skipped
                            // silently.
                            ViewSheet newSheet = ViewSheet.Create(selectset.Document, ElementId.InvalidElementId);
                            // The view is placed at the sheet origin of the untitled sheet.
                            Viewport newvp = Viewport.Create(selectset.Document, newSheet.Id, item.Id, new XYZ());
                            string name = item.Name;
                            foreach (char c in invalidChars)
                                name = name.Replace(c.ToString(), "");

                            newSheet.Name = name;

                            listview.Add(newSheet);
                        }
                        catch { }
                    }
                }
            }
            // The sorted order decides which sheet becomes the merge target in
            // ExportToOneFileDWGSheet.
            listview.Sort(new ViewSheetComparer());
            return listview;
        }
    }
}
