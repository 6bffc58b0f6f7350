// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Word.WdBorderType
namespace Microsoft.Office.Interop.Word
{
    public enum WdBorderType { wdBorderTop = -1, wdBorderLeft = -2, wdBorderBottom = -3, wdBorderRight = -4 }
}
