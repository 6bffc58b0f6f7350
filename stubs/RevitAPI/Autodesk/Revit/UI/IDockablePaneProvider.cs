// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.IDockablePaneProvider.
namespace Autodesk.Revit.UI
{
    public interface IDockablePaneProvider
    {
        void SetupDockablePane(DockablePaneProviderData data);
    }
}
