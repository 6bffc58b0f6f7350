// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewDuplicateOption.
namespace Autodesk.Revit.DB
{
    public enum ViewDuplicateOption { Duplicate, AsDependent, WithDetailing }
}
