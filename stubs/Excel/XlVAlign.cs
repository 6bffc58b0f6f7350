// Заглушка (stand-in) Microsoft.Office.Interop.Excel.XlVAlign (значения как в Excel)
namespace Microsoft.Office.Interop.Excel
{
    public enum XlVAlign { xlVAlignBottom = -4107, xlVAlignCenter = -4108, xlVAlignTop = -4160 }
}
