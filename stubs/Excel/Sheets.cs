// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Sheets: листы книги, индекс с 1
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet>();
        public int Count => list.Count;
        public object this[object Index] => Index is int i ? list[i - 1] : list.Find(x => x.Name == (string)Index);
        internal Worksheet Add(string name)
        {
            Worksheet ws = new Worksheet { Name = name };
            list.Add(ws);
            return ws;
        }
    }
}
