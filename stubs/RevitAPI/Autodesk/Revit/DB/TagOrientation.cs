// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TagOrientation.
namespace Autodesk.Revit.DB
{
    public enum TagOrientation { Horizontal, Vertical, Model }
}
