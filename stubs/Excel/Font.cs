// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Font: шрифт области ячеек
namespace Microsoft.Office.Interop.Excel
{
    public class Font
    {
        public bool Bold { get; set; }
    }
}
