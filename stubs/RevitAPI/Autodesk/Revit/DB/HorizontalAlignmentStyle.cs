// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.HorizontalAlignmentStyle.
namespace Autodesk.Revit.DB
{
    public enum HorizontalAlignmentStyle { Left = 1, Center = 2, Right = 4 }
}
