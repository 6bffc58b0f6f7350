// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementOnPhaseStatus.
namespace Autodesk.Revit.DB
{
    public enum ElementOnPhaseStatus { None, Past, Existing, Demolished, New, Temporary, Future }
}
