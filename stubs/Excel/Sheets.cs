// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Sheets: листы книги, индекс с 1
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Sheets
    {
        private readonly List<Worksheet> list = new List<Worksheet>();
        public int Count => list.Count;
        public dynamic this[object Index] => Index is int i ? list[i - 1] : list.Find(x => x.Name == (string)Index);
        internal Worksheet active;
        /// <summary>Новый лист перед активным; он становится активным</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet ws = new Worksheet { Name = "Лист" + (list.Count + 1) };
            list.Insert(active == null ? 0 : list.IndexOf(active), ws);
            return active = ws;
        }
        internal IEnumerable<Worksheet> All => list;
        internal Worksheet Add(string name)
        {
            Worksheet ws = new Worksheet { Name = name };
            list.Add(ws);
            return ws;
        }
    }
}
