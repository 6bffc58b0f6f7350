// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ToggleButton.
namespace Autodesk.Revit.UI
{
    public class ToggleButton : PushButton
    {
        internal ToggleButton(ToggleButtonData data, Autodesk.Windows.RibbonItem item) : base(data, item) { }
    }
}
