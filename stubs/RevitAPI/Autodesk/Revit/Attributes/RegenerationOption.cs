// Заглушка (stand-in) типа Revit API Autodesk.Revit.Attributes.RegenerationOption.
namespace Autodesk.Revit.Attributes
{
    public enum RegenerationOption { Automatic, Manual }
}
