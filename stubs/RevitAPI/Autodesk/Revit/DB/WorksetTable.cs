// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetTable.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class WorksetTable
    {
        internal readonly List<Workset> worksets = new List<Workset>();
        WorksetId active = WorksetId.InvalidWorksetId;
        public Workset GetWorkset(WorksetId id) => worksets.FirstOrDefault(w => w.Id == id);
        public Workset GetWorkset(System.Guid guid) => worksets.FirstOrDefault(w => w.UniqueId == guid);
        public WorksetId GetActiveWorksetId() => active;
        public static bool IsWorksetNameUnique(Document aDoc, string name) => !aDoc.GetWorksetTable().worksets.Any(w => w.Name == name);
    }
}
