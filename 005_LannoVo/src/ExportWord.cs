/*
 * Exports the schedules picked on a form into one Word document through Office interop. Execute
 * checks the license, records a usage statistic, and opens the form with its OK button wired to
 * Ok_Click; the document and form are kept in fields so the handler can reach them. Ok_Click
 * creates the Word document, sets paper size and orientation, and calls ExportToWord for each
 * listed schedule, passing a running row counter that each call returns advanced. Each schedule
 * row becomes its own one-row Word table, with widths converted from Revit units and borders set
 * from cell style overrides, and the result is saved as a .doc in the chosen folder.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ElriBex;
using Torrefen;
using Microsoft.Office.Interop.Word;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// Manual transaction mode lets Ok_Click open its own Transaction on the document.
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    public class ExportWord : IExternalCommand
    {
        /// <summary>
        /// Set in Execute; the doc field below is its Document and is read later by Ok_Click when
        /// the form's button is pressed.
        /// </summary>
        private UIDocument uidoc;
        private Autodesk.Revit.DB.Document doc;
        /// <summary>
        /// Export options form; Ok_Click reads its folder text box, radio buttons and the list of
        /// chosen schedule names.
        /// </summary>
        FrmExportWord f1;
        List<List<string>> scheduleData;
        /// <summary>
        /// Sheet column widths, in feet, of the visible fields of the schedule being exported, in
        /// field order; rebuilt by each ExportToWord call and indexed by body column.
        /// </summary>
        List<double> countColumns;
        /// <summary>
        /// Returns Failed only when the license check fails; otherwise returns Succeeded once the
        /// modal form closes, whether or not an export ran.
        /// </summary>
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiapp = commandData.Application;
            uidoc = uiapp.ActiveUIDocument;
            Autodesk.Revit.ApplicationServices.Application app = uiapp.Application;
            doc = uidoc.Document;
            #region Проверка лицензии

            //!!! указываем имя плагина
            string name = "LannoVo";
            // Codes 1, -1, 2 and 3 are accepted; any other value shows the activation dialog and
            // stops the command before statistics are saved or the form is shown.
            int c = LicWorker.IsLicValid(name);
            if (Math.Abs(c) != 1 && c != 2 && c != 3)
            {
                //Запрос лицензии
                FActivateN fnn = new FActivateN(name);
                fnn.ShowDialog();
                fnn.Dispose();
                return Result.Failed;
            }

            #endregion


            #region Статистика
            // Records one use of this command, dated with today's date part only.
            StatPlugin _Plugin = new StatPlugin();
            _Plugin.dat = System.DateTime.Now.Date;
            _Plugin.cnt = 1;
            _Plugin.pluginname = "1.Общие: Экспорт в Word";
            DBStat.SaveStatPlugin(_Plugin);
            #endregion

            f1 = new FrmExportWord(doc);
            // Subscribed before ShowDialog so the export runs inside the modal loop while the form
            // is still open.
            f1.btnOk.Click += Ok_Click;
            f1.ShowDialog();
            return Result.Succeeded;
        }
        private void Ok_Click(object sender, EventArgs e)
        {
            // Gathers every schedule view except title block revision schedules and material
            // takeoffs; names chosen on the form are matched against this list.
            List<ViewSchedule> viewSchedules = new FilteredElementCollector(doc)
                .OfCategory(BuiltInCategory.OST_Schedules)
                .WhereElementIsNotElementType()
                .ToElements()
                .Where(x => x is ViewSchedule && !((ViewSchedule)x).IsTitleblockRevisionSchedule && !((ViewSchedule)x).Definition.IsMaterialTakeoff)
                .Select(x => (ViewSchedule)x)
                .ToList();
            // An empty folder path stops here with a message, and no Word instance is started.
            if (String.IsNullOrEmpty(f1.textBox1.Text))
            {
                MessageBox.Show("Не была выбрана директория для выгрузки!".GT());
            }
            else
            {
                using (Transaction transaction = new Transaction(doc))
                {
                    transaction.Start("LannoVo" + " Экспорт спецификации в Word".GT());

                    Microsoft.Office.Interop.Word.Document document = createDoc();

                    // createDoc returns null when Word cannot be started or a document cannot be
                    // added.
                    if (document == null)
                    {
                        MessageBox.Show("Не удалось создать документ Word!".GT());
                        return;
                    }
                    // rbt1 selects A3 and anything else selects A4; a failure while setting the
                    // paper size is ignored, so Word's default stays.
                    if (f1.rbt1.Checked)
                    {
                        try
                        {
                            document.PageSetup.PaperSize = WdPaperSize.wdPaperA3;
                        }
                        catch { }
                    }
                    else
                    {
                        try
                        {
                            document.PageSetup.PaperSize = WdPaperSize.wdPaperA4;
                        }
                        catch { }
                    }
                    try
                    {
                        // rbt3 selects landscape and anything else portrait; errors leave Word's
                        // default orientation.
                        if (f1.rbt3.Checked)
                        {
                            document.PageSetup.Orientation = WdOrientation.wdOrientLandscape;
                        }
                        else { document.PageSetup.Orientation = WdOrientation.wdOrientPortrait; }
                    }
                    catch { }
                    // Running row counter passed into every ExportToWord call and replaced by its
                    // return value, so it grows by one for each header row and body row written
                    // across all schedules.
                    int cR = 1;
                    foreach (var it in f1.listBox2.Items)
                    {
                        // Every schedule whose name equals the listed item is exported, so
                        // identical names export more than once; the output order follows the list
                        // box order.
                        foreach (ViewSchedule vs in viewSchedules)
                        {
                            if (vs.Name == (string)it) { cR = ExportToWord(vs, document, cR); }
                        }
                    }
                    // The file name is fixed, so each export to the same folder writes to the same
                    // .doc path.
                    string strpath = f1.textBox1.Text + "\\" + "Выгруженные спецификации из Revit".GT() + ".doc";
                    object filepath = strpath;
                    // COM interop takes the path as a ref object.
                    document.SaveAs2(ref filepath);
                    object missingValue = Type.Missing;
                    // Type.Missing for each optional argument leaves Word's defaults for saving
                    // changes, format and routing.
                    document.Close(ref missingValue, ref missingValue, ref missingValue);
                    transaction.Commit();
                }
            }
        }
        /// <summary>
        /// Starts a new Word application and adds a blank document; any exception is swallowed, a
        /// message is written to the console, and null is returned.
        /// </summary>
        public Microsoft.Office.Interop.Word.Document createDoc()
        {
            Microsoft.Office.Interop.Word.Application wordApplication = null;
            Microsoft.Office.Interop.Word.Document wordDocument = null;
            try
            {
                wordApplication = new Microsoft.Office.Interop.Word.Application();
                wordDocument = wordApplication.Documents.Add();
            }
            catch
            {
                System.Console.Write("Ошибка создания файла Word!".GT());
            }
            return wordDocument;
        }
        /// <summary>
        /// Writes one schedule's header and body rows into docWord and returns countRow advanced by
        /// the number of rows written; for example, countRow 1 with 2 header rows and 5 body rows
        /// returns 8.
        /// </summary>
        public int ExportToWord(ViewSchedule AV, Microsoft.Office.Interop.Word.Document docWord, int countRow)
        {
            countColumns = new List<double>();
            List<ScheduleField> scheduleFields = new List<ScheduleField>();
            int fieldCount = AV.Definition.GetFieldCount();

            // Hidden fields are skipped, so countColumns and scheduleFields stay parallel and hold
            // only the visible fields, in the schedule's displayed order.
            for (int i = 0; i < fieldCount; i++)
            {
                ScheduleField scheduleField = AV.Definition.GetField(i);

                if (!scheduleField.IsHidden)
                {
                    countColumns.Add(scheduleField.SheetColumnWidth);
                    scheduleFields.Add(scheduleField);
                }
            }

            TableData tableData = AV.GetTableData();
            var dictList = new List<Dictionary<string, string>>();
            // The header section is written only when the schedule shows headers, and each header
            // row becomes its own table.
            if (AV.Definition.ShowHeaders)
            {
                TableSectionData tableSectionData = tableData.GetSectionData(SectionType.Header);

                int nRows = tableSectionData.NumberOfRows;
                int nColumns = tableSectionData.NumberOfColumns;

                if (nRows > 0)
                {
                    for (int i = 0; i < nRows; ++i)
                    {
                        Paragraph p1 = docWord.Paragraphs.Add();
                        Microsoft.Office.Interop.Word.Range rng = p1.Range;
                        // A new one-row table for each schedule row, placed in a paragraph added
                        // at the end of the document.
                        Table table = docWord.Tables.Add(rng, 1, nColumns);

                        for (int j = 0; j < nColumns; ++j)
                        {
                            string data = AV.GetCellText(SectionType.Header, i, j);
                            table.Cell(countRow, j + 1).Range.Text = data;
                            // Revit widths are in feet. Multiplying by 304.8 gives millimeters,
                            // rounded to an integer, and w / 10 gives centimeters. For 0.1 ft:
                            // 30.48 rounds to 30 mm, which is 3 cm or about 85 points.
                            float w = System.Convert.ToInt32(tableSectionData.GetColumnWidth(j) * 304.8);
                            // Widths under 11 points are raised to 11; for example, 0.01 ft gives
                            // 3 mm, or 0.3 cm, about 8.5 points, so the cell gets 11.
                            if (docWord.Application.CentimetersToPoints(w / 10) < (float)11)
                            {
                                table.Cell(countRow, j + 1).Width = 11;
                            }
                            else
                            {
                                // Errors from Word while setting the width are ignored, leaving
                                // the cell at its default width.
                                try { table.Cell(countRow, j + 1).Width = docWord.Application.CentimetersToPoints(w / 10); }
                                catch { }
                            }
                            // The override options of this header cell's style decide which side
                            // borders and which alignment are applied below.
                            TableCellStyleOverrideOptions option =
                                tableSectionData.GetTableCellStyle(i, j).GetCellStyleOverrideOptions();
                            //Граница ячеек таблицы
                            table.Cell(countRow, j + 1)
                               .Borders[WdBorderType.wdBorderBottom].LineStyle = WdLineStyle.wdLineStyleSingle;
                            // Top and bottom borders are always single; left and right borders are
                            // set only when the cell style does not override that border.
                            table.Cell(countRow, j + 1)
                            .Borders[WdBorderType.wdBorderTop].LineStyle = WdLineStyle.wdLineStyleSingle;

                            if (!option.BorderLeftLineStyle)
                            {
                                table.Cell(countRow, j + 1)
                                .Borders[WdBorderType.wdBorderLeft].LineStyle = WdLineStyle.wdLineStyleSingle;
                            }

                            if (!option.BorderRightLineStyle)
                            {
                                table.Cell(countRow, j + 1)
                                .Borders[WdBorderType.wdBorderRight].LineStyle = WdLineStyle.wdLineStyleSingle;
                            }

                            // When horizontal alignment is overridden in the cell style, the Word
                            // cell is centered, whatever alignment Revit holds.
                            if (option.HorizontalAlignment)
                            {
                                table.Cell(countRow, j + 1)
                                            .Range.ParagraphFormat.Alignment =
                                    WdParagraphAlignment.wdAlignParagraphCenter;
                            }
                        }
                        countRow++;
                    }
                }
            }

            // Заполнение данными спецификации
            scheduleData = new List<List<string>>();
            // Body rows are written whether or not headers are shown.
            TableSectionData body = tableData.GetSectionData(SectionType.Body);

            int nRows2 = body.NumberOfRows;
            int nColumns2 = body.NumberOfColumns;

            if (nRows2 > 0)
            {
                for (int row = 0; row < nRows2; ++row)
                {
                    Paragraph p1 = docWord.Paragraphs.Add();
                    Microsoft.Office.Interop.Word.Range rng = p1.Range;
                    Table table = docWord.Tables.Add(rng, 1, nColumns2);

                    for (int column = 0; column < nColumns2; ++column)
                    {
                        // The body column index is used directly on the visible field list, so the
                        // body must not have more columns than visible fields; style overrides
                        // come from the field's style, not from the cell's.
                        ScheduleField scheduleField = scheduleFields[column];
                        TableCellStyleOverrideOptions option =
                                scheduleField.GetStyle().GetCellStyleOverrideOptions();
                        string data = AV.GetCellText(SectionType.Body, row, column);
                        table.Cell(countRow, column + 1).Range.Text = data;
                        // Same feet to millimeters to centimeters conversion as in the header, but
                        // using the field's sheet column width captured earlier.
                        float w = System.Convert.ToInt32(countColumns[column] * 304.8);
                        if (docWord.Application.CentimetersToPoints(w / 10) < (float)11)
                        {
                            table.Cell(countRow, column + 1).Width = 11;
                        }
                        else
                        {
                            try { table.Cell(countRow, column + 1).Width = docWord.Application.CentimetersToPoints(w / 10); }
                            catch { }
                        }
                        table.Cell(countRow, column + 1)
                               .Borders[WdBorderType.wdBorderBottom].LineStyle = WdLineStyle.wdLineStyleSingle;
                        table.Cell(countRow, column + 1)
                            .Borders[WdBorderType.wdBorderTop].LineStyle = WdLineStyle.wdLineStyleSingle;
                        if (!option.BorderLeftLineStyle)
                        {
                            table.Cell(countRow, column + 1)
                            .Borders[WdBorderType.wdBorderLeft].LineStyle = WdLineStyle.wdLineStyleSingle;
                        }

                        if (!option.BorderRightLineStyle)
                        {
                            table.Cell(countRow, column + 1)
                            .Borders[WdBorderType.wdBorderRight].LineStyle = WdLineStyle.wdLineStyleSingle;
                        }

                        if (option.HorizontalAlignment)
                        {
                            table.Cell(countRow, column + 1)
                                        .Range.ParagraphFormat.Alignment =
                                WdParagraphAlignment.wdAlignParagraphCenter;
                        }

                    }

                    countRow++;
                }
            }
            // Next row number, handed back to Ok_Click for the following schedule.
            return countRow;
        }
    }
}
