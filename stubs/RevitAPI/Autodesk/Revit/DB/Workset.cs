// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Workset.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class Workset
    {
        internal Workset(WorksetId id, string name, WorksetKind kind) { Id = id; Name = name; Kind = kind; UniqueId = System.Guid.NewGuid(); }
        public WorksetId Id { get; }
        public string Name { get; internal set; }
        public WorksetKind Kind { get; }
        public System.Guid UniqueId { get; }
        public bool IsOpen { get; set; } = true;
        public bool IsEditable { get; set; } = true;
        public bool IsDefaultWorkset { get; internal set; }
        public string Owner { get; set; } = "";

        public static Workset Create(Document document, string name)
        {
            WorksetTable table = document.GetWorksetTable();
            Workset w = new Workset(new WorksetId(table.worksets.Count == 0 ? 0 : table.worksets.Max(x => x.Id.IntegerValue) + 1), name, WorksetKind.UserWorkset);
            table.worksets.Add(w);
            return w;
        }
    }
}
