/*
 * Shows a dialog where the user picks clash check sets and report columns, then writes the
 * matching clashes into Excel worksheets. The constructor fills the column grid and the check-set
 * list, then restores the last choices from Config. FormClosing writes those choices back under
 * the same keys and hands the grid settings to ClashExpExcelSetRow.ExportInJournal. btnOk_Click
 * gathers ClashInfo records through HelperClash.GetAllClashInfos and drops acceptable or processed
 * clashes unless their checkboxes are ticked. It then builds one sheet, one sheet per file, or one
 * workbook per file. ExportToExcelTotal writes each enabled column through ExportColumn, which
 * moves a shared column counter passed by ref.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using File = System.IO.File;
using Directory = System.IO.Directory;
using Path = System.IO.Path;
using GARDELIX;
using MessageBox = System.Windows.MessageBox;
using Color = System.Drawing.Color;
using Button = System.Windows.Forms.Button;
using Label = System.Windows.Forms.Label;
using CheckBox = System.Windows.Forms.CheckBox;
using GroupBox = System.Windows.Forms.GroupBox;
using TextBox = System.Windows.Forms.TextBox;

namespace LannoVo
{
    public class FrmExportToExcelClash : BimForm
    {
        /// <summary>
        /// The FrmClash passed to the constructor. It supplies the file names, document, connection
        /// string and other inputs for GetAllClashInfos, and its workSharingInfos list is refilled
        /// by btnOk_Click and then read by the filters and by ExportToExcelTotal.
        /// </summary>
        private FrmClash f1;

        public Button btnOk;
        private Label label1;
        public CheckBox chbxSelectAll;
        /// <summary>
        /// Column settings grid: column 0 is the export checkbox, then the column name and its
        /// width. ClashExpExcelSetRow.GetInfoFromTable reads it back both on export and on closing.
        /// </summary>
        public DataGridView dgv1;
        private DataGridViewCheckBoxColumn dgvexport;
        private DataGridViewTextBoxColumn dgvName;
        private DataGridViewTextBoxColumn dgvWidth;
        private Label label2;
        /// <summary>
        /// Items are the file names from f1.ListFilesNames, and the checked ones are cast to string
        /// for the export.
        /// </summary>
        public CheckedListBox chlbxSetsClash;
        public CheckBox cbx1;
       
        /// <summary>
        /// Exactly one of these three radio buttons selects the workbook layout, and the choice is
        /// persisted as "1", "2" or "3".
        /// </summary>
        private RadioButton rbt1Excel1Sheets;
        
        private RadioButton rbt1ExcelNot1Sheet;
        private RadioButton rbtDifferentExcel;
        private GroupBox groupBox1;
        /// <summary>
        /// When unchecked, clashes marked acceptable are removed before export.
        /// </summary>
        private CheckBox chbxExportAccess;
        /// <summary>
        /// When unchecked, clashes marked as processed are removed before export.
        /// </summary>
        private CheckBox chbxExportDone;
        /// <summary>
        /// When checked, each built workbook is saved into pathFolder and Excel is quit; otherwise
        /// the workbook is left open.
        /// </summary>
        private CheckBox chbxSaveExcel;
        public Button btnSelectSimpleFolder;
        public TextBox pathFolder;
        private System.ComponentModel.IContainer components = null;

        public FrmExportToExcelClash(FrmClash _f1)
        {
            _designerSize = new Size(586, 539);
            InitializeComponent();
            // The designer sets StartPosition to Manual, so this assigned Location is the one the
            // form opens at.
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            this.f1 = _f1;
            // The grid is filled before anything reads it; ExportToExcelTotal looks rows up by
            // their column name.
            ClashExpExcelSetRow.FillTableMain(dgv1);
            // Items must be present before the restore loop below, which walks them by index.
            chlbxSetsClash.Items.AddRange(f1.ListFilesNames.ToArray());
            cbx1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(cbx1, chlbxSetsClash);
            btnSelectSimpleFolder.Click += (sender, e) => HelpForms.btnSelectFolder(pathFolder);
            var config = new Config("");

            
            // The default "1" selects the single-sheet layout on first use; any other stored value
            // leaves none of the three checked.
            var variant = config.Read("FrmExportToExcelClashFormatExport", "1");
            if (variant == "1") rbt1Excel1Sheets.Checked = true;
            if (variant == "2") rbt1ExcelNot1Sheet.Checked = true;
            if (variant == "3") rbtDifferentExcel.Checked = true;
            // This local shadows the field of the same name, so the field is reached through this.
            // on the next line.
            var chbxExportAccess = config.Read("FrmExportToExcelchbxExportAccess", "Нет");
            if (chbxExportAccess == "Да") this.chbxExportAccess.Checked = true; else this.chbxExportAccess.Checked = false;
            var chbxExportAccessDone = config.Read("FrmExportToExcelchbxExportDone", "Нет");
            if (chbxExportAccessDone == "Да") this.chbxExportDone.Checked = true; else this.chbxExportDone.Checked = false;
            for (int i = 0; i < chlbxSetsClash.Items.Count; i++)
            {
                object checkItem = chlbxSetsClash.Items[i];
                // FormClosing stores the item's own text for a checked item and "Нет" otherwise.
                // For an item "A.xml", a stored "A.xml" checks it, while a stored "Нет" or a
                // missing key (default "Нет") leaves it unchecked.
                if (checkItem.ToString() == config.Read("FrmExportToExcelClashchlbxSetsClash" + checkItem.ToString(), "Нет"))
                    chlbxSetsClash.SetItemChecked(i, true);
                
            }
            var chbxSaveExcel = config.Read("FrmExportToExcelchbxSaveExcel", "Нет");
            if (chbxSaveExcel == "Да") this.chbxSaveExcel.Checked = true; else this.chbxSaveExcel.Checked = false;
            this.pathFolder.Text = config.Read("FrmExportToExcelpathFolder", "");
        }
        /// <summary>
        /// Persists grid settings through ExportInJournal first, then writes position and choices.
        /// The key strings must stay identical to the ones the constructor reads, or the restore
        /// falls back to defaults.
        /// </summary>
        private void FrmExportToExcelClash_FormClosing(object sender, FormClosingEventArgs e)
        {
            var infoFromTableStatusClash = ClashExpExcelSetRow.GetInfoFromTable(dgv1);
            ClashExpExcelSetRow.ExportInJournal(infoFromTableStatusClash);
            var saveConfig = new Config("");
            // The window position is saved under the keys "X" and "Y".
            saveConfig.Write("X", Location.X.ToString());
            saveConfig.Write("Y", Location.Y.ToString());
            if (rbt1Excel1Sheets.Checked) saveConfig.Write("FrmExportToExcelClashFormatExport", "1");
            if (rbt1ExcelNot1Sheet.Checked) saveConfig.Write("FrmExportToExcelClashFormatExport", "2");
            if (rbtDifferentExcel.Checked) saveConfig.Write("FrmExportToExcelClashFormatExport", "3");
            if (chbxExportAccess.Checked) saveConfig.Write("FrmExportToExcelchbxExportAccess", "Да"); else saveConfig.Write("FrmExportToExcelchbxExportAccess", "Нет");
            if (chbxExportDone.Checked) saveConfig.Write("FrmExportToExcelchbxExportDone", "Да"); else saveConfig.Write("FrmExportToExcelchbxExportDone", "Нет");
            // Checked membership is tested per item with Contains on the CheckedItems collection,
            // so every listed item gets a key written, checked or not.
            var checkedCell = chlbxSetsClash.CheckedItems;
            for (int i = 0; i < chlbxSetsClash.Items.Count; i++)
            {
                object checkItem = chlbxSetsClash.Items[i];
                if (checkedCell.Contains(checkItem))
                    saveConfig.Write("FrmExportToExcelClashchlbxSetsClash" + checkItem.ToString() + "", checkItem.ToString());
                else saveConfig.Write("FrmExportToExcelClashchlbxSetsClash" + checkItem.ToString() + "", "Нет");
            }
            if (chbxSaveExcel.Checked) saveConfig.Write("FrmExportToExcelchbxSaveExcel", "Да"); else saveConfig.Write("FrmExportToExcelchbxSaveExcel", "Нет");
            saveConfig.Write("FrmExportToExcelpathFolder", pathFolder.Text);
        }

        /// <summary>
        /// Sets the export checkbox (cell 0) of every grid row to the state of chbxSelectAll. The
        /// IsNewRow test skips the placeholder row a grid shows when adding rows is allowed.
        /// </summary>
        private void chbxSelectAll_CheckedChanged(object sender, EventArgs e)
        {
            var use = chbxSelectAll.Checked;
            foreach (DataGridViewRow row in dgv1.Rows)
            {
                if (!row.IsNewRow)
                    row.Cells[0].Value = use;
            }
        }

        /// <summary>
        /// Validates the selection, collects and filters clashes, then builds workbooks according
        /// to the selected layout. Each validation failure shows a message and returns before Excel
        /// is touched.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // CheckedItems holds the item objects added from ListFilesNames; Cast<string> turns
            // them into the string list that GetAllClashInfos takes.
            var clash = chlbxSetsClash.CheckedItems.Cast<string>().ToList();
            if (clash.Count == 0)
            {
                MessageBox.Show(TR.GT("Не выбраны проверки!"));
                return;
            }
            string pathFolder = this.pathFolder.Text;
            // The folder is checked only when saving is requested; without saving, an empty or
            // missing path is accepted.
            if (chbxSaveExcel.Checked)
            {
                if (string.IsNullOrEmpty(pathFolder))
                {
                    MessageBox.Show(TR.GT("Не выбрана директория для выгрузки отчета!"));
                    return;
                }
                if (!Directory.Exists(pathFolder))
                {
                    MessageBox.Show(TR.GT("Директория для выгрузки отчета не существует!"));
                    return;
                }
            }
            // This call also refills f1.workSharingInfos through its out parameter. The filters
            // below and every status column in ExportToExcelTotal look clashes up in that
            // refreshed list, so it must run first.
            var ListClashOnfo = HelperClash.GetAllClashInfos(clash, f1.cbxFormatWork.Text, f1.pathSimplePath.Text, f1.doc, out f1.workSharingInfos, f1.allInfo, f1.lastUpdateJournal, f1.connectionString, f1.cbxObjects.Text);
            // Keeps a clash when no WorkSharingInfo exists for its two element ids, or when
            // acceptable.typeAcceptable is No. For example, no info means kept, Yes means dropped,
            // and info with a null acceptable also means dropped. Any exception during the lookup
            // leaves the clash out.
            if (!chbxExportAccess.Checked)
            {
                var tempAccess = new List<ClashInfo>();
                foreach (var temp in ListClashOnfo)
                {
                    WorkSharingInfo workSharingInfo = null;
                    try
                    {
                        workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null)
                        {
                            if(workSharingInfo.acceptable!=null)
                                if (workSharingInfo.acceptable.typeAcceptable == TypeAcceptable.No)
                                    tempAccess.Add(temp);
                        }
                        else tempAccess.Add(temp);
                    }
                    catch { }
                   
                }
                ListClashOnfo = tempAccess.ToList();
            }
            // Same rule applied to the done flag: kept when there is no info or typeDone is No,
            // dropped on Yes, and dropped when done is null.
            if (!chbxExportDone.Checked)
            {
                var tempDone = new List<ClashInfo>();
                foreach (var temp in ListClashOnfo)
                {
                    WorkSharingInfo workSharingInfo = null;
                    try
                    {
                        workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null)
                        {
                            if (workSharingInfo.done != null)
                                if (workSharingInfo.done.typeDone == TypeDone.No)
                                    tempDone.Add(temp);
                        }
                        else tempDone.Add(temp);
                    }
                    catch { }

                }
                ListClashOnfo = tempDone.ToList();
            }
            // Layout 1 puts every clash on one sheet. The sheet name joins the distinct file names
            // without ".xml" using "_", so "A.xml" and "B.xml" give "A_B".
            if (rbt1Excel1Sheets.Checked && ListClashOnfo.Count>0)
            {
                //эксель функции
                var application = HelpWorkWxcel.createDoc();
                // Excel makes a newly added sheet active, so ActiveSheet on the next line is the
                // sheet just created.
                application.Sheets.Add();
                var xlSht = application.ActiveSheet as Worksheet;
                var nameDoc = string.Join("_" , ListClashOnfo.Select(x => x.nameFile.Replace(".xml", "")).Distinct().ToList());
                
                // Excel rejects sheet names that are too long or hold certain characters. The
                // exception is swallowed so the sheet keeps its default name, while nameDoc is
                // still used as the saved file name.
                try
                {
                  
                    xlSht.Name = nameDoc;
                }
                catch
                {
                  
                }
                ExportToExcelTotal(xlSht,ListClashOnfo);
                if (chbxSaveExcel.Checked)
                {                    
                    SaveAndCloseExcel(application, pathFolder, nameDoc);

                }
            }
            // Layout 2 uses one workbook with one sheet per distinct nameFile, each holding only
            // that file's clashes. By default Sheets.Add inserts before the active sheet, so each
            // new sheet lands ahead of the previous one.
            if (rbt1ExcelNot1Sheet.Checked && ListClashOnfo.Count > 0)
            {
                //эксель функции
                var application = HelpWorkWxcel.createDoc();
                var filterNames = ListClashOnfo.Select(x => x.nameFile).Distinct().ToList();
                foreach (var check in filterNames)
                {
                    var ListClashOnfoTemp = ListClashOnfo.Where(x=>x.nameFile == check).ToList();
                    application.Sheets.Add();
                    var xlSht = application.ActiveSheet as Worksheet;
                    var nameDoc = check.Replace(".xml", "");
                    try
                    {

                        xlSht.Name = nameDoc;
                    }
                    catch
                    {

                    }
                    ExportToExcelTotal(xlSht, ListClashOnfoTemp);
                }
                    // The whole multi-sheet workbook is saved once, after the loop, under a single
                    // fixed report name.
                    if (chbxSaveExcel.Checked)
                {
                    SaveAndCloseExcel(application, pathFolder, TR.GT("Выгрузка коллизий"));

                }
            }
            // Layout 3 creates a separate workbook for each file, and when saving is on, each one
            // is saved and closed inside the loop under that file's name.
            if (rbtDifferentExcel.Checked && ListClashOnfo.Count > 0)
            {
                //эксель функции
              
                var filterNames = ListClashOnfo.Select(x => x.nameFile).Distinct().ToList();
                foreach (var check in filterNames)
                {
                    var application = HelpWorkWxcel.createDoc();
                    var ListClashOnfoTemp = ListClashOnfo.Where(x => x.nameFile == check).ToList();
                    application.Sheets.Add();
                    var xlSht = application.ActiveSheet as Worksheet;
                    var nameDoc = check.Replace(".xml", "");
                    try
                    {

                        xlSht.Name = nameDoc;
                    }
                    catch
                    {

                    }
                    ExportToExcelTotal(xlSht, ListClashOnfoTemp);
                    if (chbxSaveExcel.Checked)
                        SaveAndCloseExcel(application, pathFolder, nameDoc);
                }
            }
            // Also reached when the filters leave no clashes; in that case none of the three
            // branches runs.
            MessageBox.Show(TR.GT("Excel отчет был выгружен!"));
        }

        /// <summary>
        /// Builds the target as folder + "\" + name + ".xlsx", so folder "D:\out" and name "A" give
        /// "D:\out\A.xlsx". Any existing file is deleted first, so SaveAs finds no file to
        /// overwrite. The Excel application is then quit.
        /// </summary>
        public void SaveAndCloseExcel(dynamic workbook, string pathExcel, string nameFile)
        {

            string file = pathExcel + @"\" + nameFile + ".xlsx";

            if (File.Exists(file)) File.Delete(file);
            // xlOpenXMLWorkbook matches the .xlsx extension. The two false arguments sit in the
            // ReadOnlyRecommended and CreateBackup positions.
            workbook.SaveAs(file, XlFileFormat.xlOpenXMLWorkbook, System.Type.Missing, System.Type.Missing, false, false, XlSaveAsAccessMode.xlNoChange, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing, System.Type.Missing);
            workbook.Application.Quit();

        }
        /// <summary>
        /// Column order is fixed by the sequence of lookups below, not by grid row order. A column
        /// is written only when a grid row with that name has export ticked. countColumn starts at
        /// 1 and each ExportColumn moves it right, so skipped columns leave no gap. For example,
        /// with only Номер and Статус enabled, they land in columns 1 and 2.
        /// </summary>
        private void ExportToExcelTotal(Worksheet xlSht, List<ClashInfo> ListClashOnfoTemp)
        {
          
            int countColumn = 1;
            var infoFromTable = ClashExpExcelSetRow.GetInfoFromTable(dgv1);

            var cERNumberClash = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Номер") && x.export);
            if (cERNumberClash != null)
            {
                if (cERNumberClash != null && cERNumberClash.export)
                {
                    // The number column is a running index 1..N over this sheet's list, so three
                    // clashes give "1","2","3", and it restarts at 1 on every sheet in layouts 2
                    // and 3.
                    var nudclash = Enumerable.Range(1, ListClashOnfoTemp.Count).Select(x => x.ToString()).ToList();
                    ExportColumn(xlSht, ref countColumn, cERNumberClash, nudclash);
                }

            }
            var cERNumber = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Номер Navis") && x.export);
            if (cERNumber != null)
            {
                if (cERNumber != null && cERNumber.export)
                    ExportColumn(xlSht, ref countColumn, cERNumber, ListClashOnfoTemp.Select(x => x.numberNavis).ToList());

            }
            var cERNameFile = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Имя файла") && x.export);
            if (cERNameFile != null)
            {
                if (cERNameFile != null && cERNameFile.export)
                    ExportColumn(xlSht, ref countColumn, cERNameFile, ListClashOnfoTemp.Select(x => x.nameFile).ToList());

            }


            var cERId1 = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Id1") && x.export);
            if (cERId1 != null)
            {
                if (cERId1 != null && cERId1.export)
                    ExportColumn(xlSht, ref countColumn, cERId1, ListClashOnfoTemp.Select(x => x.ElementIds[0]).ToList());

            }
            var cERElement1 = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Элемент1") && x.export);
            if (cERElement1 != null)
            {
                if (cERElement1 != null && cERElement1.export)
                    ExportColumn(xlSht, ref countColumn, cERElement1, ListClashOnfoTemp.Select(x => x.ElementCats[0]).ToList());

            }
            var cERModel1 = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Модель1") && x.export);
            if (cERModel1 != null)
            {
                if (cERModel1 != null && cERModel1.export)
                    ExportColumn(xlSht, ref countColumn, cERModel1, ListClashOnfoTemp.Select(x => x.Models[0]).ToList());

            }

            var cERId2 = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Id2") && x.export);
            if (cERId2 != null)
            {
                if (cERId2 != null && cERId2.export)
                    ExportColumn(xlSht, ref countColumn, cERId2, ListClashOnfoTemp.Select(x => x.ElementIds[1]).ToList());

            }
            var cERElement2 = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Элемент2") && x.export);
            if (cERElement2 != null)
            {
                if (cERElement2 != null && cERElement2.export)
                    ExportColumn(xlSht, ref countColumn, cERElement2, ListClashOnfoTemp.Select(x => x.ElementCats[1]).ToList());

            }
            var cERModel2 = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Модель2") && x.export);
            if (cERModel2 != null)
            {
                if (cERModel2 != null && cERModel2.export)
                    ExportColumn(xlSht, ref countColumn, cERModel2, ListClashOnfoTemp.Select(x => x.Models[1]).ToList());

            }
            var cERResponsible = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Ответственный") && x.export);
            if (cERResponsible != null)
            {
                if (cERResponsible != null && cERResponsible.export)
                {
                    var temps = new List<string>();
                    foreach (var temp in ListClashOnfoTemp)
                    {
                        // Each clash gets exactly one entry, an empty string when no info or
                        // responsible exists, so the values stay row-aligned with the clash list.
                        var workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null && workSharingInfo.responsible != null)
                            temps.Add(workSharingInfo.responsible.responsible);
                        else temps.Add("");
                    }
                    ExportColumn(xlSht, ref countColumn, cERResponsible, temps);
                }

            }
            var cERStatus = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Статус") && x.export);
            if (cERStatus != null)
            {
                if (cERStatus != null && cERStatus.export)
                    ExportColumn(xlSht, ref countColumn, cERStatus, ListClashOnfoTemp.Select(x => x.status).ToList());

            }
            var cERLevel = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Уровень") && x.export);
            if (cERLevel != null)
            {
                if (cERLevel != null && cERLevel.export)
                    ExportColumn(xlSht, ref countColumn, cERLevel, ListClashOnfoTemp.Select(x => x.level.Name).ToList());

            }
            var cERSize = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Размер") && x.export);
            if (cERSize != null)
            {
                if (cERSize != null && cERSize.export)
                    ExportColumn(xlSht, ref countColumn, cERSize, ListClashOnfoTemp.Select(x => x.distance.ToString()).ToList());

            }
            var cERTolerance = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Допуск") && x.export);
            if (cERTolerance != null)
            {
                if (cERTolerance != null && cERTolerance.export)
                    ExportColumn(xlSht, ref countColumn, cERTolerance, ListClashOnfoTemp.Select(x => x.tolerance.ToString()).ToList());

            }



            // Thumbnails are pasted into the current column from row 2 onward before ExportColumn
            // runs. ExportColumn is then called with an empty list, so it writes only the header
            // and advances the counter.
            var cERImage = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Изображение") && x.export);
            if (cERImage != null)
            {
                if (cERImage != null && cERImage.export)
                {
                    var paths = ListClashOnfoTemp.Select(x => x.pathImage).ToList();
                    var counter = 2;
                    foreach (var path in paths)
                    {
                        // The cell border is drawn before loading, so a row whose image fails
                        // still gets a framed empty cell.
                        dynamic excelApp = xlSht.Cells[counter, countColumn];
                        excelApp.Borders.LineStyle = XlLineStyle.xlContinuous;
                        excelApp.Borders.Weight = XlBorderWeight.xlThin;
                        System.Drawing.Image objImage = null;
                        try
                        {

                            // FromFile throws for a missing or unreadable file. The catch skips
                            // the paste, and the counter still advances at the end of the loop,
                            // keeping later images on their own rows.
                            objImage = System.Drawing.Image.FromFile(path);
                            if (objImage == null)
                            {
                                counter++;
                                continue;
                            }

                            // Размер
                            var imageWidth = objImage.Width;
                            var imageHeight = objImage.Height;
                            // The thumbnail is one tenth of each dimension, so 800x600 becomes
                            // 80x60. A side under 10 pixels yields 0, the Bitmap constructor
                            // throws, and that row is left without an image.
                            var rangeHeight = imageHeight/10;
                            var rangeWidth = imageWidth / 10;
                            using (Bitmap bitmapSource = new Bitmap(rangeWidth , rangeHeight))
                            {
                                using (Graphics gfx = Graphics.FromImage(bitmapSource))
                                {
                                    gfx.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                                    gfx.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                                    gfx.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                                    gfx.DrawImage(objImage, 0, 0, rangeWidth, rangeHeight);
                                }

                                // The scaled bitmap goes through the clipboard and is pasted at
                                // the target cell, replacing whatever the clipboard held before.
                                Clipboard.SetImage(bitmapSource);
                                xlSht.Paste(excelApp, System.Type.Missing);
                                // The row height is set to the thumbnail's pixel height so the
                                // pasted picture is not cut off.
                                xlSht.Rows[counter, System.Type.Missing].RowHeight = rangeHeight;
                            }
                        }
                        catch
                        {
                        }
                        finally
                        {
                            // Disposing the source image releases the file handle that FromFile
                            // holds open.
                            if (objImage != null) objImage.Dispose();
                        }
                        counter++;
                    }
                    ExportColumn(xlSht, ref countColumn, cERImage, new List<string>());

                }

            }
            // Writes "Да" only when done.typeDone is Yes; a missing info or done entry gives
            // "Нет".
            var cERStatusDone = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Статус обработанной коллизии") && x.export);
            if (cERStatusDone != null)
            {
                if (cERStatusDone != null && cERStatusDone.export)
                {
                    var temps = new List<string>();
                    foreach (var temp in ListClashOnfoTemp)
                    {
                        var workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null && workSharingInfo.done != null)
                        {
                            if (workSharingInfo.done.typeDone == TypeDone.Yes)
                                temps.Add("Да");
                            else temps.Add("Нет");
                        }
                        else temps.Add("Нет");
                    }
                    
                    ExportColumn(xlSht, ref countColumn, cERStatusDone, temps);
                }

            }
            // History text is built only for a Yes done flag, from date, user name and a fixed
            // phrase; every other case writes an empty string.
            var cERStatusDoneHistory = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("История обработанной коллизии") && x.export);
            if (cERStatusDoneHistory != null)
            {
                if (cERStatusDoneHistory != null && cERStatusDoneHistory.export)
                {
                    var temps = new List<string>();
                    foreach (var temp in ListClashOnfoTemp)
                    {
                        var workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null && workSharingInfo.done != null)
                        {
                            if (workSharingInfo.done.typeDone == TypeDone.Yes)
                            {
                                var text = workSharingInfo.done.data + " " + workSharingInfo.done.nameuser + ": " + TR.GT("Поставил(а) галочку, что обработал коллизию");
                                temps.Add(text);
                            }
                                
                            else  temps.Add("");
                        }
                        else  temps.Add("");
                    }

                    ExportColumn(xlSht, ref countColumn, cERStatusDoneHistory, temps);
                }
            }
            
            // Writes "Да" only when acceptable.typeAcceptable is Yes, otherwise "Нет".
            var cERStatusAccess = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Статус допустимой коллизии") && x.export);
            if (cERStatusAccess != null)
            {
                if (cERStatusAccess != null && cERStatusAccess.export)
                {
                    var temps = new List<string>();
                    foreach (var temp in ListClashOnfoTemp)
                    {
                        var workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null && workSharingInfo.acceptable != null)
                        {
                            if (workSharingInfo.acceptable.typeAcceptable== TypeAcceptable.Yes)
                                temps.Add("Да");
                            else temps.Add("Нет");
                        }
                        else temps.Add("Нет");
                    }

                    ExportColumn(xlSht, ref countColumn, cERStatusAccess, temps);
                }

            }
            // Both branches build a text with date, user, a phrase and the stored comment; only a
            // missing info or acceptable entry gives an empty string.
            var сERStatusAccessHistory = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("История допустимой коллизии") && x.export);
            if (сERStatusAccessHistory != null)
            {
                if (сERStatusAccessHistory != null && сERStatusAccessHistory.export)
                {
                    var temps = new List<string>();
                    foreach (var temp in ListClashOnfoTemp)
                    {
                        var workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null && workSharingInfo.acceptable != null)
                        {
                            if (workSharingInfo.acceptable.typeAcceptable == TypeAcceptable.Yes)
                            {
                                var text = workSharingInfo.acceptable.data + " " + workSharingInfo.acceptable.nameuser + ": " + TR.GT("Поставил(а) галочку, что коллизия допустимая") + TR.GT(" Комментарий:") + workSharingInfo.acceptable.comment; 
                                temps.Add(text);
                            }
                            else
                            {
                                var text = workSharingInfo.acceptable.data + " " + workSharingInfo.acceptable.nameuser + ": " + TR.GT("Снял(а) галочку об обработке коллизии") + TR.GT(" Комментарий:") + workSharingInfo.acceptable.comment;
                                temps.Add(text);
                            } 
                               
                        }
                        else temps.Add("");
                    }

                    ExportColumn(xlSht, ref countColumn, сERStatusAccessHistory, temps);
                }

            }
            // Only ListStory entries of type comment are used, each formatted as "data nameuser:
            // comment". A single entry has no separator, two entries are joined with "\n\r", and
            // none gives an empty string.
            var cERComment = infoFromTable.FirstOrDefault(x => x.namePar == TR.GT("Комментарии коллизии") && x.export);
            if (cERComment != null)
            {
                if (cERComment != null && cERComment.export)
                {
                    var temps = new List<string>();
                    foreach (var temp in ListClashOnfoTemp)
                    {
                        var workSharingInfo = WorkSharingClash.GetInfoByTwoIds(f1.workSharingInfos, temp.ElementIds[0], temp.ElementIds[1]);
                        if (workSharingInfo != null && workSharingInfo.ListStory != null)
                        {
                            var listStories = workSharingInfo.ListStory.Where(x=>x.typeStory==TypeStory.comment).Select(x=>x).ToList();
                            var result = "";
                            foreach (var text in listStories)
                            {
                                var resultOne = text.data + " " + text.nameuser + ": " + text.comment;
                                if (string.IsNullOrEmpty(result)) result = resultOne;
                                else result = result + "\n\r" + resultOne;
                            }
                            temps.Add(result);
                        }
                        else temps.Add("");
                    }

                    ExportColumn(xlSht, ref countColumn, cERComment, temps);
                }

            }
           
        }

        /// <summary>
        /// Writes the header into row 1 as bold, centered, wrapped and bordered. The grid width is
        /// divided by 5 to get Excel's ColumnWidth, so 100 becomes 20.
        /// </summary>
        public void SetValHeader(Worksheet xlSht, int countColumn, double width, string value)
        {
            xlSht.Columns[countColumn].ColumnWidth = width / 5;
            xlSht.Columns[countColumn + 1].NumberFormat = "@";
            dynamic excelApp = xlSht.Cells[1, countColumn];
            excelApp.Value2 = value;
            excelApp.WrapText = true;
            excelApp.HorizontalAlignment = XlHAlign.xlHAlignCenter;
            excelApp.VerticalAlignment = XlVAlign.xlVAlignCenter;
            excelApp.Font.Bold = true;
            excelApp.Borders.LineStyle = XlLineStyle.xlContinuous;
            excelApp.Borders.Weight = XlBorderWeight.xlThin;
        }

        /// <summary>
        /// Writes one value as text through Value2 into the given row, wrapped, left-aligned,
        /// vertically centered and bordered.
        /// </summary>
        public void SetValCell(Worksheet xlSht, int countColumn, string value, int row)
        {
            dynamic excelApp = xlSht.Cells[row, countColumn];
            excelApp.Value2 = value;
            excelApp.WrapText = true;
            excelApp.Borders.LineStyle = XlLineStyle.xlContinuous;
            excelApp.Borders.Weight = XlBorderWeight.xlThin;
            excelApp.VerticalAlignment = XlVAlign.xlVAlignCenter;
            excelApp.HorizontalAlignment = XlHAlign.xlHAlignLeft;
        }

        /// <summary>
        /// The header goes in row 1 and values in rows 2..N+1 in list order. countColumn is
        /// incremented through ref so the caller's next column lands to the right. An empty list
        /// writes only the header.
        /// </summary>
        public void ExportColumn(Worksheet xlSht, ref int countColumn, ClashExpExcelSetRow clashExpExcelSetRow, List<string> ListValues)
        {
            SetValHeader(xlSht, countColumn, clashExpExcelSetRow.width, TR.GT(clashExpExcelSetRow.namePar));
            int number = 2;
            foreach (var temp in ListValues)
            {
                SetValCell(xlSht, countColumn, temp, number);
                number++;
            }
            countColumn++; 
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Besides layout, this wires btnOk_Click, chbxSelectAll_CheckedChanged and FormClosing;
        /// the cbx1 and folder-button handlers are attached in the constructor. AllowUserToAddRows
        /// is false here, so the grid gets no placeholder row.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.chbxSelectAll = new System.Windows.Forms.CheckBox();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvexport = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dgvName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvWidth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label2 = new System.Windows.Forms.Label();
            this.chlbxSetsClash = new System.Windows.Forms.CheckedListBox();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.rbt1Excel1Sheets = new System.Windows.Forms.RadioButton();
            this.rbt1ExcelNot1Sheet = new System.Windows.Forms.RadioButton();
            this.rbtDifferentExcel = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbxExportAccess = new System.Windows.Forms.CheckBox();
            this.chbxExportDone = new System.Windows.Forms.CheckBox();
            this.chbxSaveExcel = new System.Windows.Forms.CheckBox();
            this.btnSelectSimpleFolder = new System.Windows.Forms.Button();
            this.pathFolder = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(482, 491);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(92, 43);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Выгрузить";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(240, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(226, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Выберите столбцы для выгрузки в Excel";
            // 
            // chbxSelectAll
            // 
            this.chbxSelectAll.AutoSize = true;
            this.chbxSelectAll.Location = new System.Drawing.Point(243, 473);
            this.chbxSelectAll.Name = "chbxSelectAll";
            this.chbxSelectAll.Size = new System.Drawing.Size(94, 19);
            this.chbxSelectAll.TabIndex = 4;
            this.chbxSelectAll.Text = "Выбрать все";
            this.chbxSelectAll.UseVisualStyleBackColor = true;
            this.chbxSelectAll.CheckedChanged += new System.EventHandler(this.chbxSelectAll_CheckedChanged);
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvexport,
            this.dgvName,
            this.dgvWidth});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(243, 33);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(338, 434);
            this.dgv1.TabIndex = 20;
            // 
            // dgvexport
            // 
            this.dgvexport.HeaderText = "";
            this.dgvexport.Name = "dgvexport";
            this.dgvexport.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvexport.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dgvexport.Width = 30;
            // 
            // dgvName
            // 
            this.dgvName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvName.HeaderText = "Имя столбца";
            this.dgvName.MinimumWidth = 6;
            this.dgvName.Name = "dgvName";
            this.dgvName.ReadOnly = true;
            // 
            // dgvWidth
            // 
            this.dgvWidth.HeaderText = "Ширина";
            this.dgvWidth.Name = "dgvWidth";
            this.dgvWidth.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(193, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "Выберите проверки для выгрузки";
            // 
            // chlbxSetsClash
            // 
            this.chlbxSetsClash.CheckOnClick = true;
            this.chlbxSetsClash.FormattingEnabled = true;
            this.chlbxSetsClash.Location = new System.Drawing.Point(12, 33);
            this.chlbxSetsClash.Name = "chlbxSetsClash";
            this.chlbxSetsClash.Size = new System.Drawing.Size(225, 220);
            this.chlbxSetsClash.TabIndex = 47;
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(12, 273);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(94, 19);
            this.cbx1.TabIndex = 48;
            this.cbx1.Text = "Выбрать все";
            this.cbx1.UseVisualStyleBackColor = true;
            // 
            // rbt1Excel1Sheets
            // 
            this.rbt1Excel1Sheets.AutoSize = true;
            this.rbt1Excel1Sheets.Location = new System.Drawing.Point(6, 23);
            this.rbt1Excel1Sheets.Name = "rbt1Excel1Sheets";
            this.rbt1Excel1Sheets.Size = new System.Drawing.Size(191, 19);
            this.rbt1Excel1Sheets.TabIndex = 49;
            this.rbt1Excel1Sheets.TabStop = true;
            this.rbt1Excel1Sheets.Text = "В один документ на один лист";
            this.rbt1Excel1Sheets.UseVisualStyleBackColor = true;
            // 
            // rbt1ExcelNot1Sheet
            // 
            this.rbt1ExcelNot1Sheet.AutoSize = true;
            this.rbt1ExcelNot1Sheet.Location = new System.Drawing.Point(6, 46);
            this.rbt1ExcelNot1Sheet.Name = "rbt1ExcelNot1Sheet";
            this.rbt1ExcelNot1Sheet.Size = new System.Drawing.Size(213, 19);
            this.rbt1ExcelNot1Sheet.TabIndex = 50;
            this.rbt1ExcelNot1Sheet.TabStop = true;
            this.rbt1ExcelNot1Sheet.Text = "В один документ на разные листы";
            this.rbt1ExcelNot1Sheet.UseVisualStyleBackColor = true;
            // 
            // rbtDifferentExcel
            // 
            this.rbtDifferentExcel.AutoSize = true;
            this.rbtDifferentExcel.Location = new System.Drawing.Point(6, 69);
            this.rbtDifferentExcel.Name = "rbtDifferentExcel";
            this.rbtDifferentExcel.Size = new System.Drawing.Size(139, 19);
            this.rbtDifferentExcel.TabIndex = 51;
            this.rbtDifferentExcel.TabStop = true;
            this.rbtDifferentExcel.Text = "В разные документы";
            this.rbtDifferentExcel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbt1Excel1Sheets);
            this.groupBox1.Controls.Add(this.rbtDifferentExcel);
            this.groupBox1.Controls.Add(this.rbt1ExcelNot1Sheet);
            this.groupBox1.Location = new System.Drawing.Point(12, 296);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(224, 100);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Настройка выгрузки";
            // 
            // chbxExportAccess
            // 
            this.chbxExportAccess.AutoSize = true;
            this.chbxExportAccess.Location = new System.Drawing.Point(12, 402);
            this.chbxExportAccess.Name = "chbxExportAccess";
            this.chbxExportAccess.Size = new System.Drawing.Size(157, 19);
            this.chbxExportAccess.TabIndex = 53;
            this.chbxExportAccess.Text = "Выгружать допустимые";
            this.chbxExportAccess.UseVisualStyleBackColor = true;
            // 
            // chbxExportDone
            // 
            this.chbxExportDone.AutoSize = true;
            this.chbxExportDone.Location = new System.Drawing.Point(12, 425);
            this.chbxExportDone.Name = "chbxExportDone";
            this.chbxExportDone.Size = new System.Drawing.Size(170, 19);
            this.chbxExportDone.TabIndex = 54;
            this.chbxExportDone.Text = "Выгружать обработанные";
            this.chbxExportDone.UseVisualStyleBackColor = true;
            // 
            // chbxSaveExcel
            // 
            this.chbxSaveExcel.AutoSize = true;
            this.chbxSaveExcel.Location = new System.Drawing.Point(12, 450);
            this.chbxSaveExcel.Name = "chbxSaveExcel";
            this.chbxSaveExcel.Size = new System.Drawing.Size(128, 19);
            this.chbxSaveExcel.TabIndex = 55;
            this.chbxSaveExcel.Text = "Сохранить в папке";
            this.chbxSaveExcel.UseVisualStyleBackColor = true;
            // 
            // btnSelectSimpleFolder
            // 
            this.btnSelectSimpleFolder.Location = new System.Drawing.Point(12, 473);
            this.btnSelectSimpleFolder.Name = "btnSelectSimpleFolder";
            this.btnSelectSimpleFolder.Size = new System.Drawing.Size(111, 23);
            this.btnSelectSimpleFolder.TabIndex = 57;
            this.btnSelectSimpleFolder.Text = "Выбрать папку";
            this.btnSelectSimpleFolder.UseVisualStyleBackColor = true;
            // 
            // pathFolder
            // 
            this.pathFolder.Location = new System.Drawing.Point(12, 502);
            this.pathFolder.Name = "pathFolder";
            this.pathFolder.Size = new System.Drawing.Size(225, 23);
            this.pathFolder.TabIndex = 56;
            // 
            // FrmExportToExcelClash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(586, 539);
            this.Controls.Add(this.btnSelectSimpleFolder);
            this.Controls.Add(this.pathFolder);
            this.Controls.Add(this.chbxSaveExcel);
            this.Controls.Add(this.chbxExportDone);
            this.Controls.Add(this.chbxExportAccess);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.chlbxSetsClash);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.chbxSelectAll);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Name = "FrmExportToExcelClash";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки выгрузки в Excel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportToExcelClash_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
