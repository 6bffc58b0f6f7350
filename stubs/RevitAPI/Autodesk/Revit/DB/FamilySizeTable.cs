// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilySizeTable.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FamilySizeTable
    {
        internal readonly List<List<string>> rows;
        // Заголовок CSV (имена столбцов с единицами): в строки данных не входит
        internal List<string> header = new List<string>();
        internal FamilySizeTable(List<List<string>> rows) { this.rows = rows; }
        public int NumberOfColumns => rows.Count == 0 ? 0 : rows[0].Count;
        public int NumberOfRows => rows.Count;
        public string AsValueString(int row, int column) => rows[row][column];
    }
}
