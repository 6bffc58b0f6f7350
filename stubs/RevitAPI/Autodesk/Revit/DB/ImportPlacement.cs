// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImportPlacement.
namespace Autodesk.Revit.DB
{
    public enum ImportPlacement { Origin, Centered, Shared, Site }
}
