// Заглушка (stand-in) Microsoft.Office.Interop.Word.Range: текст области и формат абзаца
namespace Microsoft.Office.Interop.Word
{
    public class Range
    {
        public string Text { get; set; } = "";
        public ParagraphFormat ParagraphFormat { get; } = new ParagraphFormat();
    }
}
