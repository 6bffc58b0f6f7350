// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilteredWorksetCollector.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class FilteredWorksetCollector : IEnumerable<Workset>
    {
        readonly Document document;
        WorksetKind? kind;
        public FilteredWorksetCollector(Document document) { this.document = document; }
        public FilteredWorksetCollector OfKind(WorksetKind worksetKind) { kind = worksetKind; return this; }
        public FilteredWorksetCollector WherePasses(WorksetFilter filter) { if (filter is WorksetKindFilter k) kind = k.Kind; return this; }
        public IList<Workset> ToWorksets() => this.ToList();
        public IEnumerator<Workset> GetEnumerator() => document.GetWorksetTable().worksets.Where(w => kind == null || w.Kind == kind).GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
