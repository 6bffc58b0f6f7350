// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Workbooks: список открытых книг
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Workbooks
    {
        private readonly List<Workbook> books = new List<Workbook>();
        public int Count => books.Count;

        /// <summary>Число в Template — сколько листов в новой книге (как xlWBATWorksheet/1)</summary>
        public Workbook Add(object Template = null)
        {
            Workbook wb = new Workbook(Template is int n && n > 0 ? n : 1);
            books.Add(wb);
            return wb;
        }
    }
}
