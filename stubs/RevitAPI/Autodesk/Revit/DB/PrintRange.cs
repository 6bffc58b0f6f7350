// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PrintRange.
namespace Autodesk.Revit.DB
{
    public enum PrintRange { Current, Visible, Select }
}
