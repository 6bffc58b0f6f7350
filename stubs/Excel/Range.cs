// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Range: прямоугольник ячеек листа в памяти
using System;

namespace Microsoft.Office.Interop.Excel
{
    public class Range
    {
        public Worksheet Worksheet { get; }
        public int Row { get; }
        public int Column { get; }
        public int LastRow { get; }
        public int LastColumn { get; }
        public Borders Borders { get; } = new Borders();
        public bool WrapText { get; set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }

        internal Range(Worksheet ws, int row, int column, int lastRow, int lastColumn)
        {
            Worksheet = ws; Row = row; Column = column; LastRow = lastRow; LastColumn = lastColumn;
        }

        /// <summary>Строки или столбцы листа (Rows/Columns): [n] - n-я строка или столбец</summary>
        internal bool columns, rows;
        public double ColumnWidth { get; set; }
        public double RowHeight { get; set; }
        public object NumberFormat { get; set; }
        public Font Font { get; } = new Font();
        public Interior Interior { get; } = new Interior();
        /// <summary>Значение левой верхней ячейки текстом</summary>
        public string Text => Value2?.ToString() ?? "";
        public Range Rows => new Range(Worksheet, Row, Column, LastRow, LastColumn) { rows = true };
        public Range Columns => new Range(Worksheet, Row, Column, LastRow, LastColumn) { columns = true };
        /// <summary>Число строк (Rows), столбцов (Columns) или ячеек области</summary>
        public int Count => rows ? LastRow - Row + 1 : columns ? LastColumn - Column + 1 : (LastRow - Row + 1) * (LastColumn - Column + 1);

        /// <summary>[строка, столбец] — ячейка внутри области; [Range, Range] — область между двумя ячейками.
        /// Как в Excel: значение - Range (dynamic), присваивание ячейке пишет её значение</summary>
        public dynamic this[object a, object b = null]
        {
            get => Cell(a, b);
            set => Cell(a, b).Value2 = value;
        }

        Range Cell(object a, object b)
        {
            if (b == null || b is System.Reflection.Missing)
            {
                int n = Convert.ToInt32(a);
                if (columns) return new Range(Worksheet, 1, n, int.MaxValue, n);
                if (rows) return new Range(Worksheet, n, 1, n, int.MaxValue);
            }
            if (a is Range r1 && b is Range r2)
                return new Range(Worksheet, Math.Min(r1.Row, r2.Row), Math.Min(r1.Column, r2.Column),
                    Math.Max(r1.LastRow, r2.LastRow), Math.Max(r1.LastColumn, r2.LastColumn));
            int row = Row + Convert.ToInt32(a) - 1, col = Column + Convert.ToInt32(b) - 1;
            return new Range(Worksheet, row, col, row, col);
        }

        /// <summary>Значение левой верхней ячейки; запись — во все ячейки области</summary>
        public object Value2
        {
            get { Worksheet.values.TryGetValue((Row, Column), out object v); return v; }
            set
            {
                for (int r = Row; r <= LastRow; r++)
                    for (int c = Column; c <= LastColumn; c++)
                        Worksheet.values[(r, c)] = value;
            }
        }

        /// <summary>Объединение оставляет значение левой верхней ячейки</summary>
        public void Merge(object Across)
        {
            object v = Value2;
            for (int r = Row; r <= LastRow; r++)
                for (int c = Column; c <= LastColumn; c++)
                    Worksheet.values.Remove((r, c));
            Worksheet.values[(Row, Column)] = v;
            Worksheet.merged.Add(this);
        }
    }
}
