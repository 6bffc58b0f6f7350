// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BooleanOperationsType.
namespace Autodesk.Revit.DB
{
    public enum BooleanOperationsType { Union, Difference, Intersect }
}
