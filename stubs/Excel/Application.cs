// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Application: Excel без окна, книги в памяти
namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public bool Visible { get; set; }
        public Workbooks Workbooks { get; } = new Workbooks();
    }
}
