// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GroupTypeId.
namespace Autodesk.Revit.DB
{
    public static class GroupTypeId
    {
        public static ForgeTypeId Data { get; } = new ForgeTypeId("autodesk.parameter.group:data-1.0.0");
        public static ForgeTypeId General { get; } = new ForgeTypeId("autodesk.parameter.group:general-1.0.0");
    }
}
