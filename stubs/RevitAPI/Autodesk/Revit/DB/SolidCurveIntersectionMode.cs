// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SolidCurveIntersectionMode.
namespace Autodesk.Revit.DB
{
    public enum SolidCurveIntersectionMode { CurveSegmentsInside, CurveSegmentsOutside }
}
