/*
 * Exports a list of check results to Excel or to a text file, grouping rows by model name.
 * ExportToExcel builds one worksheet per distinct nameDoc, with a header row and one coloured row
 * per ReportInfo. If the form's save-in-folder box is ticked, it asks CheckAndConfirmSave before
 * saving. ExportToTxt always writes a file of "***"-separated lines into the user's Documents
 * folder, may copy it to the chosen folder, and opens it in Notepad. Both methods read the target
 * folder, the file name and the close-report choice straight from the FrmCheckAndReport controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using Excel = Microsoft.Office.Interop.Excel;
using System.IO;
using System.Windows.Forms;

namespace SolraTro
{
    public class ExportCheckModel
    {
        public static void ExportToExcel(List<ReportInfo> ListReportInfos, FrmCheckAndReport f1)
        {
            // подключаем Excel, рабочую книгу и активный лист
            var myExc = HelpWorkWxcel.createDoc();
            // createDoc can return null; the export then stops after a message and nothing is
            // written.
            if (myExc == null)
            {
                MessageBox.Show(TR.GT("Не удалось создать документ Excel!"));
                return;
            }

            // Distinct keeps first-seen order, so sheets are added in that order. Each model's
            // rows are then filtered again from the full list, so there is one pass over all
            // reports per model.
            List<string> listNameModels = ListReportInfos.Select(x => x.nameDoc).Distinct().ToList();
            foreach (var model in listNameModels)
            {
                // Sheets.Add makes the new sheet active, so ActiveSheet on the next line is the
                // sheet just added.
                myExc.Sheets.Add();
                var sheet = myExc.ActiveSheet;
                // Excel rejects some sheet names, for example ones longer than 31 characters or
                // duplicates. The empty catch then leaves the default name and carries on.
                try
                {
                    sheet.Name = TR.GT(model);
                }
                catch { }
                List<ReportInfo> subListReports = ListReportInfos.Where(x => x.nameDoc == model).ToList();

                int countRow = 1;

                // Text format on columns 1 to 7 keeps the counts and the comma-joined ID list
                // stored as text rather than parsed as numbers.
                for (int i = 1; i < 8; i++)
                {
                    sheet.Columns[i].NumberFormat = "@";
                }

                for (int i = 1; i < 7; i++)
                {
                    sheet.Columns[i].ColumnWidth = 30;
                }
                sheet.Columns[7].ColumnWidth = 40;
                // Each call passes the same column and row as start and end, so it targets a
                // single cell. Header texts go through TR.GT, while the data rows below write the
                // model name untranslated.
                ExcelHelpIfc.CreateMerge(sheet, 1, countRow, 1, countRow, TR.GT("Имя модели"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                ExcelHelpIfc.CreateMerge(sheet, 2, countRow, 2, countRow, TR.GT("Имя проверки"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                ExcelHelpIfc.CreateMerge(sheet, 3, countRow, 3, countRow, TR.GT("Имя фильтра"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                ExcelHelpIfc.CreateMerge(sheet, 4, countRow, 4, countRow, TR.GT("Имя условия"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                ExcelHelpIfc.CreateMerge(sheet, 5, countRow, 5, countRow, TR.GT("Кол-во элементов по фильтру"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                ExcelHelpIfc.CreateMerge(sheet, 6, countRow, 6, countRow, TR.GT("Кол-во элементов, не прошедших проверку"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                ExcelHelpIfc.CreateMerge(sheet, 7, countRow, 7, countRow, TR.GT("Список ID, которые не прошли проверку"), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, true);
                //завершили одну строку
                countRow++;
                foreach (var c in subListReports)
                {
                    ExcelHelpIfc.CreateMerge(sheet, 1, countRow, 1, countRow, model, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(sheet, 2, countRow, 2, countRow, c.namecheck, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(sheet, 3, countRow, 3, countRow, c.check.nameFilter, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(sheet, 4, countRow, 4, countRow, c.check.nameCondition, Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(sheet, 5, countRow, 5, countRow, c.countFilterEl.ToString(), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(sheet, 6, countRow, 6, countRow, c.ListElemsNotGood.Count.ToString(), Excel.XlHAlign.xlHAlignCenter, Excel.XlVAlign.xlVAlignCenter, false);
                    ExcelHelpIfc.CreateMerge(sheet, 7, countRow, 7, countRow, String.Join(",", c.ListElemsNotGood), Excel.XlHAlign.xlHAlignLeft, Excel.XlVAlign.xlVAlignCenter, false);

                    // The three colour rules run in order, and a later one overwrites an earlier
                    // one. A row with 0 filtered elements turns blue, but if it also lists
                    // failures, MistyRose replaces the blue. Green needs both no failures and a
                    // non-zero filter count. Example: countFilterEl 5 with 0 failures gives green;
                    // countFilterEl 0 with 2 failures gives MistyRose.
                    if (c.countFilterEl == 0)
                    {
                        for (int el = 1; el < 8; el++)
                        {
                            sheet.Cells[countRow, el].Interior.Color = ColorTranslator.ToOle(Color.LightBlue);
                        }
                    }

                    if (c.ListElemsNotGood.Count != 0)
                    {
                        for (int el = 1; el < 8; el++)
                        {
                            sheet.Cells[countRow, el].Interior.Color = ColorTranslator.ToOle(Color.MistyRose);
                        }
                    }
                    if (c.ListElemsNotGood.Count == 0 && c.countFilterEl != 0)
                    {
                        for (int el = 1; el < 8; el++)
                        {
                            sheet.Cells[countRow, el].Interior.Color = ColorTranslator.ToOle(Color.LightGreen);
                        }
                    }

                    countRow++;

                }
            }

            // Without the save box ticked, the workbook is left unsaved.
            if (f1.chbxSaveInFolder.Checked)
            {
                var path = f1.tbxPathToSave.Text;
                var name = f1.tbsNameFile.Text + ".xlsx";
                // The folder and name are joined with a backslash, so folder D and name R give
                // D\R.xlsx.
                var pathh = path + "\\" + name;
                if (CheckAndConfirmSave(pathh))
                {
                    myExc.SaveAs(pathh, Excel.XlFileFormat.xlOpenXMLWorkbook, Type.Missing, Type.Missing, false, false, Excel.XlSaveAsAccessMode.xlNoChange, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                    // Quitting happens only after a confirmed save. If the user declines the
                    // overwrite, Excel is not quit and the workbook stays unsaved.
                    if (f1.chbxCloseReport.Checked)
                    {
                        myExc.Application.Quit();
                    }
                }
            }
        }



        public static void ExportToTxt(List<ReportInfo> ListReportInfos, FrmCheckAndReport f1)
        {
            var разделитель = "***";
            // The report is first written under a fixed, translated file name in Documents. That
            // same file is reused on every export, and it is the one that gets copied and opened.
            var myDocumentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var path = myDocumentsPath + "\\" + TR.GT("Отчет о проверке параметров.txt");

            // StreamWriter with only a path replaces any existing content of that file.
            using (StreamWriter writer = new StreamWriter(path))
            {
                List<string> listNameModels = ListReportInfos.Select(x => x.nameDoc).Distinct().ToList();
                foreach (var model in listNameModels)
                {
                    List<ReportInfo> subListReports = ListReportInfos.Where(x => x.nameDoc == model).ToList();

                    // The header line is written again before each model's block, so the file
                    // holds one header per model.
                    writer.WriteLine(TR.GT("Имя модели") + разделитель + TR.GT("Имя проверки") + разделитель + TR.GT("Имя фильтра") + разделитель + TR.GT("Имя условия") + разделитель + TR.GT("Кол-во элементов по фильтру") + разделитель + TR.GT("Кол-во элементов, не прошедших проверку") + разделитель + TR.GT("Список ID, которые не прошли проверку"));
                    foreach (var c in subListReports)
                    {
                        writer.WriteLine(model + разделитель + c.namecheck+ разделитель + c.check.nameFilter+ разделитель + c.check.nameCondition + разделитель + c.countFilterEl.ToString()+ разделитель+ c.ListElemsNotGood.Count.ToString() + разделитель + String.Join(",", c.ListElemsNotGood));
                    }
                }

                

                writer.Close();
            }

            if (f1.chbxSaveInFolder.Checked)
            {
                var path1 = f1.tbxPathToSave.Text;
                var name1 = f1.tbsNameFile.Text + ".txt";
                var pathh = path1 + "\\" + name1;

                // копирование файла
                Directory.CreateDirectory(path1);
                // Creating the folder first lets the copy go into a folder that did not exist yet.
                // The copy overwrites an existing file without asking, unlike the Excel export.
                File.Copy(path, pathh, true);

                // Notepad opens the file in Documents, not the copy in the chosen folder.
                var prs = System.Diagnostics.Process.Start("notepad.exe", path);
                if (f1.chbxCloseReport.Checked)
                {
                    // When close-report is ticked, the Notepad process started just above is
                    // killed at once if it is still running, leaving only the saved copy.
                    if (prs != null && !prs.HasExited)
                    {
                        prs.Kill();
                        prs = null;
                    }
                }
            }
            else
            {
                var prs = System.Diagnostics.Process.Start("notepad.exe", path);

            }

        }

        /// <summary>
        /// Creates the target folder if it is missing. Returns true when the file does not exist or
        /// when the user answers Yes to replacing it. No returns false, and the caller then skips
        /// saving.
        /// </summary>
        public static bool CheckAndConfirmSave(string filePath)
        {
            // Проверка существования папки, если нет, то создать
            string directory = Path.GetDirectoryName(filePath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Проверка существования файла
            if (File.Exists(filePath))
            {
                DialogResult result = System.Windows.Forms.MessageBox.Show(TR.GT("Файл уже существует,Pаменить?"), TR.GT("Подтверждение замены"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                return result == DialogResult.Yes;
            }
            else
            {
                return true;
            }
        }
    }
}
