// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterFilterRuleFactory.
namespace Autodesk.Revit.DB
{
    public static class ParameterFilterRuleFactory
    {
        public static FilterRule CreateEqualsRule(ElementId parameter, string value) => new FilterValueRule(parameter, "=", value);
        public static FilterRule CreateEqualsRule(ElementId parameter, string value, bool caseSensitive) => new FilterValueRule(parameter, "=", value);
        public static FilterRule CreateEqualsRule(ElementId parameter, int value) => new FilterValueRule(parameter, "=", value);
        public static FilterRule CreateEqualsRule(ElementId parameter, double value, double epsilon) => new FilterValueRule(parameter, "=", value, epsilon);
        public static FilterRule CreateEqualsRule(ElementId parameter, ElementId value) => new FilterValueRule(parameter, "=", value);
        public static FilterRule CreateNotEqualsRule(ElementId parameter, string value) => new FilterInverseRule(CreateEqualsRule(parameter, value));
        public static FilterRule CreateNotEqualsRule(ElementId parameter, int value) => new FilterInverseRule(CreateEqualsRule(parameter, value));
        public static FilterRule CreateNotEqualsRule(ElementId parameter, double value, double epsilon) => new FilterInverseRule(CreateEqualsRule(parameter, value, epsilon));
        public static FilterRule CreateNotEqualsRule(ElementId parameter, ElementId value) => new FilterInverseRule(CreateEqualsRule(parameter, value));
        public static FilterRule CreateContainsRule(ElementId parameter, string value) => new FilterValueRule(parameter, "contains", value);
        public static FilterRule CreateNotContainsRule(ElementId parameter, string value) => new FilterInverseRule(CreateContainsRule(parameter, value));
    }
}
