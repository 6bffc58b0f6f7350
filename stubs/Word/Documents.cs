// Заглушка (stand-in) Microsoft.Office.Interop.Word.Documents: открытые документы
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Documents
    {
        private readonly Application app;
        private readonly List<Document> list = new List<Document>();
        internal Documents(Application app) { this.app = app; }
        public int Count => list.Count;
        public Document Add()
        {
            Document d = new Document(app);
            list.Add(d);
            return d;
        }
    }
}
