// Заглушка (stand-in) Microsoft.Office.Interop.Word.Document: абзацы и таблицы в памяти; SaveAs2 пишет таблицы текстом (ячейки через табуляцию)
using System.IO;
using System.Linq;

namespace Microsoft.Office.Interop.Word
{
    public class Document
    {
        public Application Application { get; }
        public PageSetup PageSetup { get; } = new PageSetup();
        public Paragraphs Paragraphs { get; } = new Paragraphs();
        public Tables Tables { get; }
        internal Document(Application app) { Application = app; Tables = new Tables(this); }

        public void SaveAs2(ref object FileName)
        {
            File.WriteAllLines((string)FileName, Tables.list.SelectMany(t => t.rows)
                .Select(r => string.Join("\t", r.Select(c => c.Range.Text))));
        }
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }
}
