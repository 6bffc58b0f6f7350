// Заглушка (stand-in) Microsoft.Office.Interop.Excel.Workbook: листы в памяти
using System.Linq;
namespace Microsoft.Office.Interop.Excel
{
    public class Workbook
    {
        public Sheets Sheets { get; } = new Sheets();
        public Application Application { get; internal set; }
        public dynamic ActiveSheet => Sheets.active ?? Sheets[1];
        /// <summary>Файл, из которого открыта книга (Save пишет в него)</summary>
        public string FullName { get; internal set; }
        public void Save() => SaveAs(FullName);

        /// <summary>Пишет книгу текстом: для каждого листа строка "# имя", затем строки ячеек через табуляцию</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
            object CreateBackup = null, object AccessMode = null, object ConflictResolution = null, object AddToMru = null, object TextCodepage = null,
            object TextVisualLayout = null, object Local = null)
        {
            var lines = new System.Collections.Generic.List<string>();
            foreach (Worksheet ws in Sheets.All)
            {
                lines.Add("# " + ws.Name);
                // Все строки до последней заполненной, пустые тоже
                int rows = ws.values.Count == 0 ? 0 : ws.values.Keys.Max(k => k.Item1);
                for (int r = 1; r <= rows; r++)
                {
                    int last = ws.values.Keys.Where(k => k.Item1 == r).Select(k => k.Item2).DefaultIfEmpty(0).Max();
                    lines.Add(string.Join("\t", System.Linq.Enumerable.Range(1, last).Select(c => ws.values.TryGetValue((r, c), out object v) ? v?.ToString() : "")));
                }
            }
            System.IO.File.WriteAllLines((string)Filename, lines);
        }
        public Workbook(int sheets)
        {
            for (int i = 1; i <= sheets; i++) Sheets.Add("Лист" + i);
        }
    }
}
