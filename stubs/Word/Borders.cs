// Заглушка (stand-in) Microsoft.Office.Interop.Word.Borders: границы ячейки по сторонам
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Borders
    {
        private readonly Dictionary<WdBorderType, Border> list = new Dictionary<WdBorderType, Border>();
        public Border this[WdBorderType Index] => list.TryGetValue(Index, out Border b) ? b : list[Index] = new Border();
    }
}
