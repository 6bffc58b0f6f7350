// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Interior: заливка области
namespace Microsoft.Office.Interop.Excel
{
    public class Interior
    {
        public object Color { get; set; }
    }
}
