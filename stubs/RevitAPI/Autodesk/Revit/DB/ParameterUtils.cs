// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterUtils.
namespace Autodesk.Revit.DB
{
    public static class ParameterUtils
    {
        // INVALID - группа "Прочее" с пустым идентификатором
        public static ForgeTypeId GetParameterGroupTypeId(BuiltInParameterGroup parameterGroup) =>
            parameterGroup == BuiltInParameterGroup.INVALID ? new ForgeTypeId()
            : parameterGroup == BuiltInParameterGroup.PG_DATA ? GroupTypeId.Data : parameterGroup == BuiltInParameterGroup.PG_GENERAL ? GroupTypeId.General
            : new ForgeTypeId("autodesk.parameter.group:" + parameterGroup.ToString().ToLower() + "-1.0.0");
        // Обратно: группа по идентификатору (значения без имени - числом в идентификаторе)
        internal static BuiltInParameterGroup GetBuiltInParameterGroup(ForgeTypeId groupTypeId)
        {
            if (groupTypeId == null || groupTypeId.TypeId == "") return BuiltInParameterGroup.INVALID;
            foreach (BuiltInParameterGroup g in System.Enum.GetValues(typeof(BuiltInParameterGroup)))
                if (GetParameterGroupTypeId(g) == groupTypeId) return g;
            string s = groupTypeId.TypeId.Replace("autodesk.parameter.group:", "").Replace("-1.0.0", "");
            return int.TryParse(s, out int n) ? (BuiltInParameterGroup)n : BuiltInParameterGroup.INVALID;
        }
    }
}
