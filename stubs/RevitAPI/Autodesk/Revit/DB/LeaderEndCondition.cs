// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LeaderEndCondition.
namespace Autodesk.Revit.DB
{
    public enum LeaderEndCondition { Attached, Free }
}
