// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.DockablePaneState.
namespace Autodesk.Revit.UI
{
    public class DockablePaneState
    {
        public DockPosition DockPosition { get; set; } = DockPosition.Tabbed;
    }
}
