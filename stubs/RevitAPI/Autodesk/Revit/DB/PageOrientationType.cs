// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PageOrientationType.
namespace Autodesk.Revit.DB
{
    public enum PageOrientationType { Portrait, Landscape }
}
