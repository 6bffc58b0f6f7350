// Заглушка (stand-in) Microsoft.Office.Interop.Excel.XlLineStyle (значения как в Excel)
namespace Microsoft.Office.Interop.Excel
{
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
}
