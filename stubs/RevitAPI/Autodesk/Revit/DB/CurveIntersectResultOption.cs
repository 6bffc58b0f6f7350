// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurveIntersectResultOption.
namespace Autodesk.Revit.DB
{
    public enum CurveIntersectResultOption { Simple, Detailed }
}
