// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementIsElementTypeFilter.
namespace Autodesk.Revit.DB
{
    public class ElementIsElementTypeFilter : ElementFilter
    {
        public ElementIsElementTypeFilter(bool inverted = false) : base(inverted) { }
        protected override bool Passes(Element e) => e is ElementType;
    }
}
