/*
 * A Revit external command that prints the sheets of chosen sheet sets to PDF, one file per sheet,
 * from the host model and from linked models. Execute checks the licence, records usage and
 * gathers sheet set names, installed printers and title block parameter names for the form. It
 * then shows the form modally, and Ok_Click runs when its OK button is pressed. Ok_Click prints
 * the checked host sets through PrintSheet, and sends each checked link set to
 * OpendocLinkAndPrint, which unloads the link, opens its file, calls PrintSheet, closes the file
 * and reloads the link. The fields are set in Execute and read by the handlers, so Execute must
 * run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms.Integration;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Torrefen;
using System.Windows.Forms;
using HtmlAgilityPack;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using ElriBex;
using System.Drawing.Printing;

using System.IO;

namespace LannoVo
{
    /// <summary>
    /// Manual mode means the command opens its own transactions, as PrintSheet and
    /// OpendocLinkAndPrint do around every settings change.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class PrintPDF : IExternalCommand
    {
        private UIDocument uidoc;
        /// <summary>
        /// The dialog created in Execute; Ok_Click and PrintSheet read the printer box, checklist
        /// and tree from it while it is still open.
        /// </summary>
        private PrintPDFFrm f1;
        private Document doc;
        private Autodesk.Revit.ApplicationServices.Application app;
        private UIApplication uiapp;
        /// <summary>
        /// Sets up the shared fields, gates on the licence result, then blocks in ShowDialog until
        /// the form closes. It returns Succeeded whether or not OK was pressed.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            app = uiapp.Application;
            doc = uidoc.Document;

            string plugname = "LannoVo";
            int licenseID = Torrefen.LicWorker.IsLicValid(plugname);
            // Only the results 1, -1, 2 and 3 let the command continue. Any other value shows the
            // activation dialog and returns Failed before any document data is read.
            if (Math.Abs(licenseID) != 1 && licenseID != 2 && licenseID != 3)
            {
                FActivateN fActivateN = new FActivateN(plugname);
                fActivateN.ShowDialog();
                fActivateN.Dispose();
                return Result.Failed;
            }
            else
            {
                // The usage record carries the date with no time of day and a count of 1 for this
                // run.
                StatPlugin sp = new StatPlugin();
                sp.dat = DateTime.Now.Date;
                sp.cnt = 1;
                sp.pluginname = "1.Общие: Печать в ПДФ";
                DBStat.SaveStatPlugin(sp);

            }

            FilteredElementCollector collector = new FilteredElementCollector(doc);
            // Gets the names of the sheet sets stored in the host document, passed to the form's
            // constructor.
            IList<Element> collFiltered = collector.OfClass(typeof(ViewSheetSet)).WhereElementIsNotElementType().ToElements();
            List<string> sheetsetnames = new List<string>();
            foreach (Element elem in collFiltered)
                sheetsetnames.Add(elem.Name);

            PrinterSettings.StringCollection pk = PrinterSettings.InstalledPrinters;
            // Gets the printer names as plain strings so the form can list them.
            List<string> printers = PrinterSettings.InstalledPrinters.Cast<string>().Select(x => x).ToList();

            // Gets parameter names for the title block category, also handed to the form.
            List<string> parametrs = GetAnything.GetUniqParametersSelectCategories(doc, new List<BuiltInCategory>() { BuiltInCategory.OST_TitleBlocks }, new List<StorageType>(), true, true);

            f1 = new PrintPDFFrm(sheetsetnames, printers, parametrs, doc);
            // The handler is subscribed before ShowDialog, so printing runs inside the modal loop
            // while the form is still on screen.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();

            return Autodesk.Revit.UI.Result.Succeeded;
        }

        /// <summary>
        /// Prints everything checked on the form: first the host document's sheet sets, then the
        /// sets of linked models chosen in the tree.
        /// </summary>
        void Ok_Click(object sender, EventArgs e)
        {
            PrintManager pm = doc.PrintManager;
            // This checks the print manager's current output file name before printing starts.
            // Answering Yes deletes that file; answering No cancels the whole run, including the
            // linked models.
            string filename = pm.PrintToFileName;

            if (File.Exists(filename))
            {
                DialogResult result = MessageBox.Show(TR.GT("Файл ") + filename + TR.GT(" уже сущетсвует. Заменить его?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo);

                if (result == DialogResult.Yes)
                {
                    File.Delete(filename);
                }
                else if (result == DialogResult.No)
                {
                    MessageBox.Show(TR.GT("Операция была отменена!"));
                    return;
                }
            }
            // This is null when no printer is selected, and that value is passed to each
            // PrintSheet call.
            string printer = f1.cbxPrinter.SelectedItem as string;

            // Each checked checklist item is a host sheet set name, printed in list order.
            for (int i = 0; i <= f1.chlb1.Items.Count - 1; i++)
                if (f1.chlb1.GetItemChecked(i))
                {
                    String sheetset = f1.chlb1.Items[i].ToString();
                    PrintSheet(sheetset, printer, doc);

                }

            // The tree has two levels. A root node's text is matched to a linked document's title,
            // and its child nodes' texts are matched to sheet set names inside that link. Only
            // checked child nodes trigger printing.
            TreeNodeCollection defaultNodes = f1.tvw1.Nodes;
            foreach (TreeNode tn in defaultNodes)
            {
                TreeNodeCollection tnc1 = tn.Nodes;
                foreach (TreeNode type in tnc1)   //Loop through Types
                {
                    if (type.Checked)
                    {

                        // Link instances are collected again for each checked node. Each search
                        // therefore sees the links as they are after any earlier
                        // OpendocLinkAndPrint call unloaded and reloaded them.
                        IList<Element> collRevitLinkInstances = new FilteredElementCollector(doc)
                       .OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements();


                        for (int li = 0; li < collRevitLinkInstances.Count; li++)
                        {
                            Document linkDoc = (collRevitLinkInstances[li] as RevitLinkInstance).GetLinkDocument();

                            if (linkDoc != null)
                            {
                                // Only the first loaded link whose title equals the root node's
                                // text is searched. The break below ends the search even if that
                                // link has no sheet set with the checked name.
                                if (linkDoc.Title == type.Parent.Text)
                                {
                                    IList<Element> collLinkViewSets = new FilteredElementCollector(linkDoc)
                                     .OfClass(typeof(ViewSheetSet)).WhereElementIsNotElementType().ToElements();
                                    foreach (Element st in collLinkViewSets)
                                    {
                                        if (st.Name == type.Text)
                                        {
                                            // Only the set name is passed on. The link is printed
                                            // from a separately opened copy of its file, not from
                                            // linkDoc.
                                            OpendocLinkAndPrint(type.Text, printer, doc, linkDoc, app);
                                            break;
                                        }
                                    }

                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each sheet in the named set, it looks up a paper size for the sheet and applies the
        /// printer, margins, paper and orientation. It saves these as a numbered print setting,
        /// prints the sheet to "&lt;folder of PrintToFileName&gt;\&lt;sheet name&gt;.pdf" and then
        /// deletes the setting. The counter i gives each saved setting a distinct name.
        /// </summary>
        private void PrintSheet(string sheetset, string printerName, Document _doc)
        {

            // One Transaction object is started and committed several times for each sheet. Every
            // Start is matched by a Commit before the next Start.
            using (Transaction transWork = new Transaction(_doc))
            {

                PrintManager pm = _doc.PrintManager;

                PaperSizeSet papers = pm.PaperSizes;
                // If the set holds no sheets, the method does nothing.
                var set = HelperPDF.GetAllSheetsFromSet(_doc, sheetset);

                int i = 1;
                if (set.Count != 0)
                {
                    List<Element> _titleblockFilter = new FilteredElementCollector(_doc).OfCategory(BuiltInCategory.OST_TitleBlocks).WhereElementIsNotElementType().ToElements().ToList();
                    // The paper list is built once per call from the text of the form's printer
                    // box and reused for every sheet.
                    List<PapaerInfo> pappapinfos = HelperPDF.GetAllInfosPaperInfo(f1.cbxPrinter.Text, _doc);

                    foreach (ViewSheet item in set)
                    {
                        var current_Sheet = item;

                        // When the lookup returns null or has no paper info, the user is asked
                        // whether to go on (see the else branch).
                        PaperInfoSheetRevit ippaper = HelperPDF.GetPaperSize(f1.cbxPrinter.Text, _doc, current_Sheet, _titleblockFilter, pappapinfos);
                        if (ippaper != null && ippaper.papaerInfo != null)
                        {
                            string s = ippaper.papaerInfo.paperSize.PaperName;
                            // Settings are applied and the sheet is printed once for every
                            // document paper size whose name equals the looked-up paper name.
                            foreach (Autodesk.Revit.DB.PaperSize pp in papers)
                            {
                                if (pp.Name == s)
                                {
                                    transWork.Start("LannoVo" + TR.GT(" Печать ПДФ"));

                                    PrintParameters par = pm.PrintSetup.CurrentPrintSetting.PrintParameters;

                                    // Each change is followed by Apply so that the print manager
                                    // takes it before the next one is set.
                                    par.PaperPlacement = PaperPlacementType.Center;
                                    par.MarginType = Autodesk.Revit.DB.MarginType.NoMargin;
                                    pm.Apply();
                                    pm.SelectNewPrintDriver(printerName);
                                    pm.Apply();
                                    // PrintRange.Current makes the print cover the view given to
                                    // SubmitPrint below rather than a view set.
                                    pm.PrintRange = Autodesk.Revit.DB.PrintRange.Current;
                                    pm.Apply();

                                    pm.CombinedFile = true;

                                    pm.Apply();
                                    pm.PrintSetup.CurrentPrintSetting.PrintParameters.PaperSize = pp;
                                    pm.Apply();

                                    // Orientation follows the looked-up dimensions. For example,
                                    // width 841 and height 594 give Landscape; equal sides give
                                    // Portrait.
                                    if (ippaper.width > ippaper.height)
                                        pm.PrintSetup.CurrentPrintSetting.PrintParameters.PageOrientation = PageOrientationType.Landscape;

                                    else
                                        pm.PrintSetup.CurrentPrintSetting.PrintParameters.PageOrientation = PageOrientationType.Portrait;

                                    transWork.Commit();


                                    transWork.Start("LannoVo" + TR.GT(" Печать ПДФ"));

                                    PrintSetup ps = pm.PrintSetup;
                                    try
                                    {
                                        // The setup is saved under the base name plus the counter,
                                        // for example suffix "1" for the first printed sheet. The
                                        // new setting is then found by that name and made current.
                                        // Any exception here is swallowed, leaving the previous
                                        // current setting in place.
                                        bool status = pm.PrintSetup.SaveAs(TR.GT("Печать ПДФ") + Convert.ToString(i));
                                        ICollection<ElementId> collectionPrintsettings = _doc.GetPrintSettingIds();
                                        List<string> names = new List<string>();
                                        List<ElementId> cid = new List<ElementId>();

                                        PrintSetting currentSet = null;
                                        foreach (ElementId id in collectionPrintsettings)
                                        {

                                            if (_doc.GetElement(id).Name == TR.GT("Печать ПДФ") + Convert.ToString(i))
                                                currentSet = _doc.GetElement(id) as PrintSetting;

                                        }

                                        ps = pm.PrintSetup;

                                        ps.CurrentPrintSetting = currentSet;

                                    }
                                    catch { }
                                    ps.CurrentPrintSetting = ps.CurrentPrintSetting;

                                    transWork.Commit();

                                    // Only the folder of the current output name is kept; the file
                                    // name comes from the sheet name.
                                    string filename = pm.PrintToFileName;

                                    string dir = Path.GetDirectoryName(filename);
                                    string name = current_Sheet.Name;

                                    // For example, the sheet name "A-101: Plan" becomes "A-101
                                    // Plan", because ':' is not allowed in file names.
                                    name = RemoveInvalidFileNameChars(name);
                                    name = RemoveInvalidPathChars(name);

                                    string fullName = dir + "\\" + name + ".pdf";

                                    if (File.Exists(fullName))
                                    {
                                        DialogResult result = MessageBox.Show(TR.GT("Файл ") + fullName + TR.GT(". уже существует. Заменить его?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo);

                                        if (result == DialogResult.Yes)
                                        {
                                            File.Delete(fullName);
                                        }
                                        else
                                        {
                                            // Declining the overwrite skips printing this sheet
                                            // for this paper size and goes on to the next paper
                                            // size in the loop.
                                            continue;

                                        }
                                    }

                                    // The output name is set and applied just before SubmitPrint,
                                    // so each sheet writes to its own file.
                                    pm.PrintToFileName = fullName;
                                    pm.Apply();
                                    pm.SubmitPrint(ippaper.sh);



                                    // After the counter is advanced, the current print setup is
                                    // deleted in its own transaction. A failure to delete is
                                    // ignored.
                                    i++;
                                    transWork.Start("LannoVo" + TR.GT(" Печать ПДФ"));
                                    try
                                    {
                                        pm.PrintSetup.Delete();
                                    }
                                    catch
                                    {

                                    }
                                    transWork.Commit();
                                }
                            }
                        }
                        else
                        {
                            // Answering No returns from PrintSheet, so the remaining sheets of
                            // this set are not printed. Answering Yes moves on to the next sheet.
                            DialogResult sure = MessageBox.Show(TR.GT("Не был найден формат листа для печати листа ") + current_Sheet.Name + TR.GT(". Продолжить?"), TR.GT("Сообщение"), MessageBoxButtons.YesNo);
                            if (sure == DialogResult.Yes)
                            {

                            }
                            else
                                return;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Prints a sheet set of a linked model from its file. The link is unloaded in the host,
        /// and its file is opened from the central model path when workshared or from its own path
        /// otherwise. PrintSheet runs on the opened copy, the copy is closed without saving, and
        /// the link is reloaded. The host document is then regenerated.
        /// </summary>
        private void OpendocLinkAndPrint(string sheetset, string printerName, Document _doc, Document _linkDoc, Autodesk.Revit.ApplicationServices.Application _app)
        {

            // The transaction is made on the doc field; Ok_Click passes that same document as
            // _doc.
            using (Transaction transWork = new Transaction(doc))
            {
                Document _doclink = null;
                Document _doclinkOpen = null;

                // The title, workshared flag and file location are read before the link is
                // unloaded. Every later step uses only these saved values.
                Boolean isWorkshared = _linkDoc.IsWorkshared;
                ModelPath centralModelPath = null;
                string pathname = "";
                string _linkDocTitle = _linkDoc.Title;

                if (isWorkshared)
                    centralModelPath = _linkDoc.GetWorksharingCentralModelPath();
                else
                    pathname = _linkDoc.PathName;

                List<Element> revitLinkInstances = new FilteredElementCollector(_doc)
                        .OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements().ToList();

                RevitLinkType rt = null;
                foreach (Element ee in revitLinkInstances)
                {
                    if (ee is RevitLinkInstance)
                    {
                        RevitLinkInstance linkteInst = ee as RevitLinkInstance;
                        if (linkteInst != null && linkteInst.GetLinkDocument() != null)
                        {

                            if (linkteInst.GetLinkDocument().Title == _linkDoc.Title)
                            {

                                // The type of the first instance whose link title matches is
                                // unloaded. If that type has a parent (its parent id is not -1),
                                // the parent type is unloaded instead.
                                rt = doc.GetElement(linkteInst.GetTypeId()) as RevitLinkType;

                                ElementId parId = rt.GetParentId();
                                if (parId == new ElementId(-1L))
                                    rt.Unload(new SaveCoordinates());
                                else
                                    (doc.GetElement(parId) as RevitLinkType).Unload(new SaveCoordinates());
                                break;
                            }
                        }
                    }
                }

                // A workshared model is opened detached with its worksets preserved and all
                // worksets closed.
                if (isWorkshared)
                {
                    OpenOptions op = new OpenOptions();
                    op.DetachFromCentralOption = DetachFromCentralOption.DetachAndPreserveWorksets;
                    WorksetConfiguration ws = new WorksetConfiguration(WorksetConfigurationOption.CloseAllWorksets);
                    op.SetOpenWorksetsConfiguration(ws);
                    _doclinkOpen = _app.OpenDocumentFile(centralModelPath, op);
                }
                else
                    _doclinkOpen = _app.OpenDocumentFile(pathname);

                if (_doclinkOpen != null)
                    PrintSheet(sheetset, printerName, _doclinkOpen);
                // Close(false) discards any changes made to the opened copy, including the print
                // settings that PrintSheet saved.
                _doclinkOpen.Close(false);

                // The reload mirrors the unload above: the same type is reloaded, or its parent if
                // it has one.
                if (rt != null)
                {

                    ElementId parId = rt.GetParentId();
                    if (parId == new ElementId(-1L))
                        rt.Reload();
                    else
                        (doc.GetElement(parId) as RevitLinkType).Reload();

                }

                // The host is regenerated inside its own transaction after the link has been
                // reloaded.
                transWork.Start("LannoVo" + TR.GT(" Обновление документа"));
                _doc.Regenerate();
                transWork.Commit();

                // The reloaded link is found again by the saved title, because the earlier
                // Document reference comes from before the unload.
                List<Element> revitLinkInstances1 = new FilteredElementCollector(doc)
                             .OfClass(typeof(RevitLinkInstance)).WhereElementIsNotElementType().ToElements().ToList();

                for (int li = 0; li < revitLinkInstances1.Count; li++)
                {
                    Document linkDoc = (revitLinkInstances1[li] as RevitLinkInstance).GetLinkDocument();

                    if (linkDoc != null)
                    {
                        if (linkDoc.Title == _linkDocTitle)
                        {
                            _doclink = linkDoc;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a regex character class from the escaped invalid file-name characters and removes
        /// every match. For example, "a/b" becomes "ab".
        /// </summary>
        private static string RemoveInvalidFileNameChars(string fileName)
        {
            var invalidChars = "["
                               + Regex.Escape(new string(System.IO.Path.GetInvalidFileNameChars()))
                               + "]";

            return Regex.Replace(fileName, invalidChars, "");
        }
        /// <summary>
        /// Applies the same removal using the invalid path characters.
        /// </summary>
        private static string RemoveInvalidPathChars(string path)
        {
            var invalidChars = "["
                               + Regex.Escape(new string(System.IO.Path.GetInvalidPathChars()))
                               + "]";

            return Regex.Replace(path, invalidChars, "");
        }


    }
}
