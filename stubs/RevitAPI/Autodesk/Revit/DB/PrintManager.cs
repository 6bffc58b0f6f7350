// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PrintManager.
namespace Autodesk.Revit.DB
{
    public class PrintManager
    {
        internal PrintManager(Document document) { PrintSetup = new PrintSetup(); ViewSheetSetting = new ViewSheetSetting(document); }
        public string PrinterName { get; private set; } = "";
        public PrintRange PrintRange { get; set; } = PrintRange.Current;
        public string PrintToFileName { get; set; } = "";
        public bool CombinedFile { get; set; }
        public PrintSetup PrintSetup { get; }
        public ViewSheetSetting ViewSheetSetting { get; }
        public PaperSizeSet PaperSizes { get; } = new PaperSizeSet();
        public void SelectNewPrintDriver(string printerName) => PrinterName = printerName;
        public void Apply() { }
        // Печати в заглушке нет: задание принимается без результата
        public bool SubmitPrint() => true;
        public bool SubmitPrint(View view) => true;
    }
}
