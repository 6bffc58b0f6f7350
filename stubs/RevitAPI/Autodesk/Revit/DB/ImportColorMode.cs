// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImportColorMode.
namespace Autodesk.Revit.DB
{
    public enum ImportColorMode { Inverted, Preserved, BlackAndWhite }
}
