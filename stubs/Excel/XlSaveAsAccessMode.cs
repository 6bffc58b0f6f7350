// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Excel.XlSaveAsAccessMode
namespace Microsoft.Office.Interop.Excel
{
    public enum XlSaveAsAccessMode { xlNoChange = 1 }
}
