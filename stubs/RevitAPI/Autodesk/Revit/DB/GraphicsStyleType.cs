// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GraphicsStyleType.
namespace Autodesk.Revit.DB
{
    public enum GraphicsStyleType { Projection, Cut }
}
