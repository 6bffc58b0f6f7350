// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UnitSystem.
namespace Autodesk.Revit.DB
{
    public enum UnitSystem { Imperial, Metric }
}
