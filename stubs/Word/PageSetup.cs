// Заглушка (stand-in) Microsoft.Office.Interop.Word.PageSetup: формат и ориентация листа
namespace Microsoft.Office.Interop.Word
{
    public class PageSetup
    {
        public WdPaperSize PaperSize { get; set; } = WdPaperSize.wdPaperA4;
        public WdOrientation Orientation { get; set; } = WdOrientation.wdOrientPortrait;
    }
}
