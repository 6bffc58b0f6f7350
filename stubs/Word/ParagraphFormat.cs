// Заглушка (stand-in) Microsoft.Office.Interop.Word.ParagraphFormat: выравнивание абзаца
namespace Microsoft.Office.Interop.Word
{
    public class ParagraphFormat
    {
        public WdParagraphAlignment Alignment { get; set; }
    }
}
