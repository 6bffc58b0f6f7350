// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImageResolution.
namespace Autodesk.Revit.DB
{
    public enum ImageResolution { DPI_72, DPI_150, DPI_300, DPI_600 }
}
