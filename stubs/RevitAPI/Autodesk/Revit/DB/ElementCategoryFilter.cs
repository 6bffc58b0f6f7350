// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementCategoryFilter.
namespace Autodesk.Revit.DB
{
    public class ElementCategoryFilter : ElementFilter
    {
        public ElementCategoryFilter(BuiltInCategory category, bool inverted = false) : this(new ElementId(category), inverted) { }
        public ElementCategoryFilter(ElementId categoryId, bool inverted = false) : base(inverted) { CategoryId = categoryId; }
        public ElementId CategoryId { get; }
        protected override bool Passes(Element e) => e.Category != null && e.Category.Id == CategoryId;
    }
}
