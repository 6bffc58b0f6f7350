// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Excel.XlFileFormat
namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlOpenXMLWorkbook = 51 }
}
