// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExclusionFilter.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ExclusionFilter : ElementFilter
    {
        readonly HashSet<ElementId> ids;
        public ExclusionFilter(ICollection<ElementId> idsToExclude) { ids = new HashSet<ElementId>(idsToExclude); }
        protected override bool Passes(Element e) => !ids.Contains(e.Id);
    }
}
