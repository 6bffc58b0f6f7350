// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ZoomFitType.
namespace Autodesk.Revit.DB
{
    public enum ZoomFitType { FitToPage, Zoom }
}
