// Заглушка (stand-in) Microsoft.Office.Interop.Word.Paragraph: абзац с его областью текста
namespace Microsoft.Office.Interop.Word
{
    public class Paragraph
    {
        public Range Range { get; } = new Range();
    }
}
