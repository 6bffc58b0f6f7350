// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterFilterElement.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ParameterFilterElement : FilterElement
    {
        ElementFilter filter;
        List<ElementId> categories = new List<ElementId>();
        public ParameterFilterElement(Document document) : base(document) { }
        public bool SetElementFilter(ElementFilter elementFilter) { filter = elementFilter; return true; }
        // Элемент проходит фильтр вида: его категория в списке и он проходит правила
        public bool Passes(Element e) => e.Category != null && categories.Contains(e.Category.Id) && (filter == null || filter.PassesFilter(e));
        public static bool IsNameUnique(Document document, string name) => !document.Elements.OfType<ParameterFilterElement>().Any(f => f.Name == name);
        public static ParameterFilterElement Create(Document document, string name, ICollection<ElementId> categories) =>
            Create(document, name, categories, null);
        public static ParameterFilterElement Create(Document document, string name, ICollection<ElementId> categories, ElementFilter elementFilter)
        {
            if (!IsNameUnique(document, name)) throw new Autodesk.Revit.Exceptions.ArgumentException("The name is already in use: " + name);
            return new ParameterFilterElement(document) { Name = name, categories = categories.ToList(), filter = elementFilter };
        }
    }
}
