// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.NavisworksExportScope.
namespace Autodesk.Revit.DB
{
    public enum NavisworksExportScope { Model, SelectedElements, View }
}
