// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DuplicateTypeAction.
namespace Autodesk.Revit.DB
{
    public enum DuplicateTypeAction { UseDestinationTypes, Abort }
}
