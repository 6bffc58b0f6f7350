/*
 * Opens a visible Excel instance with a new workbook and writes merged, bordered, aligned text
 * blocks into a worksheet. CreateDoc supplies the workbook and CreateMerge fills ranges on one of
 * its sheets.
 */
using Microsoft.Office.Interop.Excel;
using System;

namespace TorteVan
{
    public static class HelpWorkExcel
    {
        /// <summary>
        /// On any failure it prints a message and returns whatever was made so far, which may be
        /// null.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.Workbook CreateDoc()
        {
            Microsoft.Office.Interop.Excel.Application app = null;
            Workbook doc = null;
            Microsoft.Office.Interop.Excel.Worksheet sheet = null;
            try
            {
                app = new Microsoft.Office.Interop.Excel.Application();
                app.Visible = true;
                doc = app.Workbooks.Add(1);
                sheet = (Microsoft.Office.Interop.Excel.Worksheet)doc.Sheets[1];
            }
            catch (Exception)
            {
                System.Console.Write(TR.GT("Ошибка создания файла Excel!"));
            }
            finally
            {
            }
            return doc;
        }


        /// <summary>
        /// Arguments come column-first, but Excel's Cells indexer takes row first, so they are
        /// swapped when the range is built.
        /// </summary>
        public static void CreateMerge(Microsoft.Office.Interop.Excel.Worksheet xlSht, int column1, int row1, int column2, int row2, string value, Microsoft.Office.Interop.Excel.XlHAlign xlHAlign, Microsoft.Office.Interop.Excel.XlVAlign xlVAlign, bool wrap)
        {
            dynamic range;
            range = xlSht.Range[xlSht.Cells[row1, column1], xlSht.Cells[row2, column2]];
            // The value is written before merging, so that the merged cell keeps it from the
            // top-left cell.
            range.Value2 = value;
            range.Merge(System.Reflection.Missing.Value);
            if (wrap) range.WrapText = true;
            range.Borders.LineStyle = XlLineStyle.xlContinuous;
            range.Borders.Weight = XlBorderWeight.xlThin;
            range.HorizontalAlignment = xlHAlign;
            range.VerticalAlignment = xlVAlign;
        }
    }
}
