// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewportRotation.
namespace Autodesk.Revit.DB
{
    public enum ViewportRotation { None, Clockwise, Counterclockwise }
}
