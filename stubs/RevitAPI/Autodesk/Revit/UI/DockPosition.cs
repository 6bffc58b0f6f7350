// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.DockPosition.
namespace Autodesk.Revit.UI
{
    public enum DockPosition { Top = 56, Left = 59, Right = 60, Bottom = 61, Tabbed = 62, Floating = 63 }
}
