// Заглушка (stand-in) Microsoft.Office.Interop.Excel.XlBorderWeight (значения как в Excel)
namespace Microsoft.Office.Interop.Excel
{
    public enum XlBorderWeight { xlHairline = 1, xlThin = 2, xlMedium = -4138, xlThick = 4 }
}
