// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetKind.
namespace Autodesk.Revit.DB
{
    public enum WorksetKind { OtherWorkset, UserWorkset, FamilyWorkset, StandardWorkset, ViewWorkset }
}
