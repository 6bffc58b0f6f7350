// Заглушка (stand-in) Microsoft.Office.Interop.Word.Table: строки ячеек, Cell(строка, столбец) с 1
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Table
    {
        internal readonly List<List<Cell>> rows = new List<List<Cell>>();
        internal void AddRow(int columns) => rows.Add(Enumerable.Range(0, columns).Select(i => new Cell()).ToList());
        public Cell Cell(int Row, int Column) => rows[Row - 1][Column - 1];
    }
}
