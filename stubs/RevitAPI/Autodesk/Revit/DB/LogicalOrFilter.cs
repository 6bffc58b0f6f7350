// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LogicalOrFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class LogicalOrFilter : ElementFilter
    {
        readonly List<ElementFilter> filters;
        public LogicalOrFilter(ElementFilter filter1, ElementFilter filter2) : this(new List<ElementFilter> { filter1, filter2 }) { }
        public LogicalOrFilter(IList<ElementFilter> filters) { this.filters = filters.ToList(); }
        public IList<ElementFilter> GetFilters() => filters.ToList();
        protected override bool Passes(Element e) => filters.Any(f => f.PassesFilter(e));
    }
}
