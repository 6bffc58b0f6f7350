// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GeometryElement.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Геометрия элемента в заглушке - только то, что положил тест
    public class GeometryElement : GeometryObject, IEnumerable<GeometryObject>
    {
        readonly List<GeometryObject> items;
        public GeometryElement(params GeometryObject[] items) { this.items = items.ToList(); }
        // Тела и кривые переносятся преобразованием; прочее остаётся как есть
        public GeometryElement GetTransformed(Transform transform) =>
            new GeometryElement(items.Select(g => g is Solid s ? SolidUtils.CreateTransformed(s, transform) : g is Curve c ? c.CreateTransformed(transform) : g).ToArray());
        public IEnumerator<GeometryObject> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => items.GetEnumerator();
    }
}
