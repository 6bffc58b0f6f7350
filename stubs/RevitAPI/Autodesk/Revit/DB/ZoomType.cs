// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ZoomType.
namespace Autodesk.Revit.DB
{
    public enum ZoomType
    {
        FitToPage, Zoom
    }
}
