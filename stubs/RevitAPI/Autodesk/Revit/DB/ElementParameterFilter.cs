// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementParameterFilter.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ElementParameterFilter : ElementFilter
    {
        readonly List<FilterRule> rules;
        public ElementParameterFilter(FilterRule rule, bool inverted = false) : this(new List<FilterRule> { rule }, inverted) { }
        public ElementParameterFilter(IList<FilterRule> rules, bool inverted = false) : base(inverted) { this.rules = rules.ToList(); }
        protected override bool Passes(Element e) => rules.All(r => r.ElementPasses(e));
    }
}
