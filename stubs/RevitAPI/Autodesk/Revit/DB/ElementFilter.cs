// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementFilter.
namespace Autodesk.Revit.DB
{
    public abstract class ElementFilter
    {
        protected ElementFilter(bool inverted = false) { Inverted = inverted; }
        public bool Inverted { get; }
        public bool PassesFilter(Element element) => Passes(element) != Inverted;
        public bool PassesFilter(Document document, ElementId id) => PassesFilter(document.GetElement(id));
        protected abstract bool Passes(Element element);
    }
}
