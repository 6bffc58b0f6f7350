// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterUtils.
namespace Autodesk.Revit.DB
{
    public static class ParameterUtils
    {
        public static ForgeTypeId GetParameterGroupTypeId(BuiltInParameterGroup parameterGroup) =>
            parameterGroup == BuiltInParameterGroup.PG_DATA ? GroupTypeId.Data : parameterGroup == BuiltInParameterGroup.PG_GENERAL ? GroupTypeId.General
            : new ForgeTypeId("autodesk.parameter.group:" + parameterGroup.ToString().ToLower() + "-1.0.0");
    }
}
