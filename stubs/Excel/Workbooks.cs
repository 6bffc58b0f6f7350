// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Workbooks: список открытых книг
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();
        internal Application app;
        public int Count => books.Count;

        /// <summary>Число в Template — сколько листов в новой книге (как xlWBATWorksheet/1)</summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(Template is int n && n > 0 ? n : 1) { Application = app };
            books.Add(wb);
            return wb;
        }

        /// <summary>Открывает книгу, записанную Workbook.SaveAs: "# имя" начинает лист, строки - ячейки через табуляцию</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null,
            object WriteResPassword = null, object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null,
            object Notify = null, object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook wb = new Workbook(0) { Application = app, FullName = Filename };
            Worksheet ws = null;
            int row = 0;
            foreach (string line in System.IO.File.ReadAllLines(Filename))
            {
                if (line.StartsWith("# ")) { ws = wb.Sheets.Add(line.Substring(2)); row = 0; continue; }
                if (ws == null) ws = wb.Sheets.Add("Лист1");
                row++;
                string[] cells = line.Split('\t');
                for (int c = 0; c < cells.Length; c++)
                    if (cells[c] != "") ws.values[(row, c + 1)] = cells[c];
            }
            books.Add(wb);
            return wb;
        }
        internal Workbook Last => books.Count == 0 ? null : books[books.Count - 1];
    }
}
