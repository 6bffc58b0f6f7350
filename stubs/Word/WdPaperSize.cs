// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Word.WdPaperSize
namespace Microsoft.Office.Interop.Word
{
    public enum WdPaperSize { wdPaperA3 = 6, wdPaperA4 = 7 }
}
