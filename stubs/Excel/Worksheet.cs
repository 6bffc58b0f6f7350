// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Worksheet: ячейки листа в памяти
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
    public class Worksheet
    {
        public string Name { get; set; }
        /// <summary>Значения ячеек по (строка, столбец), с 1</summary>
        internal readonly Dictionary<(int, int), object> values = new Dictionary<(int, int), object>();
        /// <summary>Объединённые области</summary>
        internal readonly List<Range> merged = new List<Range>();
        public Range Cells => new Range(this, 1, 1, int.MaxValue, int.MaxValue);
        /// <summary>Range[ячейка1, ячейка2] — прямоугольник между двумя ячейками</summary>
        public Range Range => Cells;
        public Range Columns => new Range(this, 1, 1, int.MaxValue, int.MaxValue) { columns = true };
        public Range Rows => new Range(this, 1, 1, int.MaxValue, int.MaxValue) { rows = true };
        /// <summary>Область от A1 до последней заполненной строки и столбца</summary>
        public Range UsedRange => new Range(this, 1, 1, values.Count == 0 ? 1 : values.Keys.Max(k => k.Item1), values.Count == 0 ? 1 : values.Keys.Max(k => k.Item2));
        /// <summary>Вставка из буфера обмена: в ячейку пишется отметка о картинке</summary>
        public void Paste(object Destination = null, object Link = null)
        {
            if (Destination is Range r) values[(r.Row, r.Column)] = "[изображение]";
        }
    }
}
