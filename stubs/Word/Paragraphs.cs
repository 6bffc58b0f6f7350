// Заглушка (stand-in) Microsoft.Office.Interop.Word.Paragraphs: абзацы документа
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Word
{
    public class Paragraphs
    {
        private readonly List<Paragraph> list = new List<Paragraph>();
        public int Count => list.Count;
        public Paragraph Add()
        {
            Paragraph p = new Paragraph();
            list.Add(p);
            return p;
        }
    }
}
