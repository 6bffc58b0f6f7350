// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilySource.
namespace Autodesk.Revit.DB
{
    public enum FamilySource { Family, Project }
}
