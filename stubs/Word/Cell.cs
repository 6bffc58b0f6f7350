// Заглушка (stand-in) Microsoft.Office.Interop.Word.Cell: ячейка таблицы
namespace Microsoft.Office.Interop.Word
{
    public class Cell
    {
        public Range Range { get; } = new Range();
        public float Width { get; set; } = 50;
        public Borders Borders { get; } = new Borders();
    }
}
