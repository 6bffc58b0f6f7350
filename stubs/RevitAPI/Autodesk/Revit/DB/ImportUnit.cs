// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImportUnit.
namespace Autodesk.Revit.DB
{
    public enum ImportUnit { Default, Foot, Inch, Meter, Decimeter, Centimeter, Millimeter, Custom }
}
