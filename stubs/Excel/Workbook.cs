// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Workbook: листы в памяти
namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        public Sheets Sheets { get; } = new Sheets();
        public Workbook(int sheets)
        {
            for (int i = 1; i <= sheets; i++) Sheets.Add("Лист" + i);
        }
    }
}
