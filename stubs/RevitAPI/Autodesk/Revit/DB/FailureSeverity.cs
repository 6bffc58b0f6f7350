// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FailureSeverity.
namespace Autodesk.Revit.DB
{
    public enum FailureSeverity { None, Warning, Error, DocumentCorruption }
}
