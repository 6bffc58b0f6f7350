// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Application: Excel без окна, книги в памяти
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook => Workbooks.Last;
        public Sheets Sheets => ActiveWorkbook?.Sheets;
        public Application() { Workbooks = new Workbooks { app = this }; }
        /// <summary>Excel закрывается: книги больше не открыты</summary>
        public void Quit() { Visible = false; }
    }
}
