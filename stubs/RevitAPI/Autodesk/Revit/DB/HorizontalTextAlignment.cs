// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.HorizontalTextAlignment.
namespace Autodesk.Revit.DB
{
    public enum HorizontalTextAlignment { Left = 1, Center = 2, Right = 4 }
}
