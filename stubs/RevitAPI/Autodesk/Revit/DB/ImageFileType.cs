// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImageFileType.
namespace Autodesk.Revit.DB
{
    public enum ImageFileType { BMP, JPEGLossless, JPEGMedium, JPEGSmallest, PNG, TARGA, TIFF }
}
