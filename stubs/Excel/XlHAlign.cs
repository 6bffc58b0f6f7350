// Заглушка (stand-in) Microsoft.Office.Interop.Excel.XlHAlign (значения как в Excel)
namespace Microsoft.Office.Interop.Excel
{
    public enum XlHAlign { xlHAlignCenter = -4108, xlHAlignLeft = -4131, xlHAlignRight = -4152 }
}
