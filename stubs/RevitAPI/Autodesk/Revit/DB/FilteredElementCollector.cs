// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilteredElementCollector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Фильтры применяются к элементам документа при перечислении
    public class FilteredElementCollector : IEnumerable<Element>
    {
        readonly Document document;
        readonly View view;
        IEnumerable<Element> source;
        readonly List<ElementFilter> filters = new List<ElementFilter>();

        public FilteredElementCollector(Document document) { this.document = document; source = document.Elements; }
        public FilteredElementCollector(Document document, ElementId viewId) : this(document) { view = (View)document.GetElement(viewId); }
        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds) : this(document)
        {
            List<ElementId> ids = elementIds.ToList();
            source = document.Elements.Where(e => ids.Contains(e.Id));
        }

        IEnumerable<Element> Result() => source.ToList().Where(e => (view == null || view.Shows(e)) && filters.All(f => f.PassesFilter(e)));

        public FilteredElementCollector WherePasses(ElementFilter filter) { filters.Add(filter); return this; }
        public FilteredElementCollector OfClass(Type type) => WherePasses(new ElementClassFilter(type));
        public FilteredElementCollector OfCategory(BuiltInCategory category) => WherePasses(new ElementCategoryFilter(category));
        public FilteredElementCollector OfCategoryId(ElementId categoryId) => WherePasses(new ElementCategoryFilter(categoryId));
        public FilteredElementCollector WhereElementIsElementType() => WherePasses(new ElementIsElementTypeFilter());
        public FilteredElementCollector WhereElementIsNotElementType() => WherePasses(new ElementIsElementTypeFilter(true));
        public FilteredElementCollector UnionWith(FilteredElementCollector other)
        {
            List<Element> all = Result().Union(other.Result()).ToList();
            filters.Clear(); source = all;
            return this;
        }
        public FilteredElementCollector IntersectWith(FilteredElementCollector other)
        {
            List<Element> all = Result().Intersect(other.Result()).ToList();
            filters.Clear(); source = all;
            return this;
        }

        public IList<Element> ToElements() => Result().ToList();
        public ICollection<ElementId> ToElementIds() => Result().Select(e => e.Id).ToList();
        public Element FirstElement() => Result().FirstOrDefault();
        public int GetElementCount() => Result().Count();
        public IEnumerator<Element> GetEnumerator() => Result().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
