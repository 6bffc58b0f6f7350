// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TemporaryViewMode.
namespace Autodesk.Revit.DB
{
    public enum TemporaryViewMode { RevealHiddenElements, TemporaryHideIsolate, WorksharingDisplay, RevealConstraints, PreviewFamilyVisibility, TemporaryViewProperties }
}
