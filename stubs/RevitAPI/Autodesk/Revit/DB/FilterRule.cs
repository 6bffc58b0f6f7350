// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilterRule.
namespace Autodesk.Revit.DB
{
    public abstract class FilterRule
    {
        public abstract bool ElementPasses(Element element);
        public ElementId GetRuleParameter() => ParameterId;
        internal ElementId ParameterId { get; set; }
        // Встроенный параметр, который элемент этого вида имеет всегда, находится и без обращения к нему прежде
        internal Parameter Find(Element e) => e.parameters.Find(p => p.Id == ParameterId) ?? (ParameterId.Value < -1 ? e.get_Parameter((BuiltInParameter)ParameterId.Value) : null);
    }
}
