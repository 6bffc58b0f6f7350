// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Word.WdParagraphAlignment
namespace Microsoft.Office.Interop.Word
{
    public enum WdParagraphAlignment { wdAlignParagraphLeft = 0, wdAlignParagraphCenter = 1 }
}
