// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LabelUtils.
namespace Autodesk.Revit.DB
{
    // Подписи совпадают с именами, под которыми заглушка создаёт встроенные параметры и категории
    public static class LabelUtils
    {
        public static string GetLabelFor(BuiltInParameter parameterId) => parameterId.ToString();
        public static string GetLabelFor(BuiltInCategory categoryId) => categoryId.ToString().Replace("OST_", "");
        // Группа - её имя без "PG_" словами (PG_IDENTITY_DATA - "Identity data"), без группы - "Other"
        public static string GetLabelFor(BuiltInParameterGroup parameterGroup) => parameterGroup == BuiltInParameterGroup.INVALID ? "Other"
            : parameterGroup.ToString().Substring(3, 1) + parameterGroup.ToString().Substring(4).Replace('_', ' ').ToLower();
    }
}
