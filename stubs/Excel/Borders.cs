// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Borders: стиль рамки области
namespace Microsoft.Office.Interop.Excel
{
    public class Borders
    {
        public object LineStyle { get; set; }
        public object Weight { get; set; }
    }
}
