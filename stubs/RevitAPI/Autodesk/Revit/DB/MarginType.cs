// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MarginType.
namespace Autodesk.Revit.DB
{
    public enum MarginType { NoMargin, PrinterLimit, UserDefined }
}
