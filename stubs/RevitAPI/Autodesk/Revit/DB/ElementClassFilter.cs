// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementClassFilter.
using System;

namespace Autodesk.Revit.DB
{
    public class ElementClassFilter : ElementFilter
    {
        readonly Type type;
        public ElementClassFilter(Type type, bool inverted = false) : base(inverted) { this.type = type; }
        protected override bool Passes(Element e) => type.IsInstanceOfType(e);
    }
}
