// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilterInverseRule.
namespace Autodesk.Revit.DB
{
    public class FilterInverseRule : FilterRule
    {
        public FilterInverseRule(FilterRule innerRule) { InnerRule = innerRule; ParameterId = innerRule.GetRuleParameter(); }
        public FilterRule InnerRule { get; }
        public override bool ElementPasses(Element element) => Find(element) != null && !InnerRule.ElementPasses(element);
    }
}
