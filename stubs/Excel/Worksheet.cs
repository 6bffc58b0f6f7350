// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Worksheet: ячейки листа в памяти
using System.Collections.Generic;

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
    }
}
