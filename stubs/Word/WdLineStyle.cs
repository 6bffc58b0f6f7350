// Заглушка (stand-in) перечисления Microsoft.Office.Interop.Word.WdLineStyle
namespace Microsoft.Office.Interop.Word
{
    public enum WdLineStyle { wdLineStyleNone = 0, wdLineStyleSingle = 1 }
}
