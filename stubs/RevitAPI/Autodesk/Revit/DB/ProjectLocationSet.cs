// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ProjectLocationSet.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ProjectLocationSet : IEnumerable
    {
        readonly List<ProjectLocation> items;
        internal ProjectLocationSet(IEnumerable<ProjectLocation> items) { this.items = items.ToList(); }
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
