// Заглушка (stand-in) Microsoft.Office.Interop.Word.Tables: таблицы документа
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Tables
    {
        private readonly Document doc;
        internal readonly List<Table> list = new List<Table>();
        internal Tables(Document doc) { this.doc = doc; }
        public int Count => list.Count;

        /// <summary>Таблица в пустом абзаце сразу за другой таблицей сливается с ней, как в Word: строки добавляются к ней</summary>
        public Table Add(Range Range, int NumRows, int NumColumns)
        {
            Table t = list.Count > 0 && Range.Text == "" ? list[list.Count - 1] : null;
            if (t == null) list.Add(t = new Table());
            for (int i = 0; i < NumRows; i++) t.AddRow(NumColumns);
            return t;
        }
    }
}
