// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LogicalAndFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class LogicalAndFilter : ElementFilter
    {
        readonly List<ElementFilter> filters;
        public LogicalAndFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalAndFilter(IList<ElementFilter> filters) { this.filters = filters.ToList(); }
        public IList<ElementFilter> GetFilters() => filters.ToList();
        protected override bool Passes(Element e) => filters.All(f => f.PassesFilter(e));
    }
}
