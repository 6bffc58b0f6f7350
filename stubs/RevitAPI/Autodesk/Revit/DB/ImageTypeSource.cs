// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImageTypeSource.
namespace Autodesk.Revit.DB
{
    public enum ImageTypeSource { Import, Link }
}
