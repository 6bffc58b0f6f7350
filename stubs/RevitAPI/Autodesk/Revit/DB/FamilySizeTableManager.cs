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
            System.IO.File.WriteAllLines(filePath, t.rows.Select(r => string.Join(",", r)));
            return true;
        }
        public static FamilySizeTableManager GetFamilySizeTableManager(Document document, ElementId familyId) =>
            managers.TryGetValue(document, out FamilySizeTableManager m) ? m : null;
    }
}
