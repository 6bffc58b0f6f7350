// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExportRange.
namespace Autodesk.Revit.DB
{
    public enum ExportRange { CurrentView, VisibleRegionOfCurrentView, SetOfViews }
}
