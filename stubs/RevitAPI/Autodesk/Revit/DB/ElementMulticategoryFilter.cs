// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementMulticategoryFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementMulticategoryFilter : ElementFilter
    {
        readonly List<ElementId> categoryIds;
        public ElementMulticategoryFilter(ICollection<BuiltInCategory> categories, bool inverted = false) : this(categories.Select(c => new ElementId(c)).ToList(), inverted) { }
        public ElementMulticategoryFilter(ICollection<ElementId> categoryIds, bool inverted = false) : base(inverted) { this.categoryIds = categoryIds.ToList(); }
        protected override bool Passes(Element e) => e.Category != null && categoryIds.Contains(e.Category.Id);
    }
}
