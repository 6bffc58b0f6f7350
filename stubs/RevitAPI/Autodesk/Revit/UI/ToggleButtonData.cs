// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ToggleButtonData.
namespace Autodesk.Revit.UI
{
    public class ToggleButtonData : PushButtonData
    {
        public ToggleButtonData(string name, string text, string assemblyName, string className) : base(name, text, assemblyName, className) { }
    }
}
