// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilySizeTableManager.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FamilySizeTableManager
    {
        readonly Dictionary<string, FamilySizeTable> tables = new Dictionary<string, FamilySizeTable>();
        static readonly Dictionary<Document, FamilySizeTableManager> managers = new Dictionary<Document, FamilySizeTableManager>();
        public ICollection<string> GetAllSizeTableNames() => tables.Keys.ToList();
        public FamilySizeTable GetSizeTable(string tableName) => tables.TryGetValue(tableName, out FamilySizeTable t) ? t : null;
        public bool ExportSizeTable(string tableName, string filePath)
        {
            if (!tables.TryGetValue(tableName, out FamilySizeTable t)) return false;
            System.IO.File.WriteAllLines(filePath, new[] { t.header }.Concat(t.rows).Select(r => string.Join(",", r)));
            return true;
        }
        public static bool CreateFamilySizeTableManager(Document document, ElementId familyId)
        {
            if (!managers.ContainsKey(document)) managers[document] = new FamilySizeTableManager();
            return true;
        }
        // Таблица из CSV: первая строка - заголовок, остальные - данные; имя таблицы - имя файла
        public bool ImportSizeTable(Document document, string filePath, FamilySizeTableErrorInfo errorInfo)
        {
            List<List<string>> lines = System.IO.File.ReadAllLines(filePath).Where(l => l.Length > 0).Select(l => l.Split(',').ToList()).ToList();
            if (lines.Count == 0) return false;
            tables[System.IO.Path.GetFileNameWithoutExtension(filePath)] = new FamilySizeTable(lines.Skip(1).ToList()) { header = lines[0] };
            return true;
        }
        public static FamilySizeTableManager GetFamilySizeTableManager(Document document, ElementId familyId) =>
            managers.TryGetValue(document, out FamilySizeTableManager m) ? m : null;
    }
}
