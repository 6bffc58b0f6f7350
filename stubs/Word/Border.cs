// Заглушка (stand-in) Microsoft.Office.Interop.Word.Border: одна граница
namespace Microsoft.Office.Interop.Word
{
    public class Border
    {
        public WdLineStyle LineStyle { get; set; }
    }
}
