// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DatumExtentType.
namespace Autodesk.Revit.DB
{
    public enum DatumExtentType { Model, ViewSpecific }
}
