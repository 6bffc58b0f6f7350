// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.PushButton.
namespace Autodesk.Revit.UI
{
    public class PushButton : RibbonButton
    {
        internal PushButton(PushButtonData data, Autodesk.Windows.RibbonItem item) : base(data, item)
        {
            AssemblyName = data.AssemblyName; ClassName = data.ClassName; AvailabilityClassName = data.AvailabilityClassName;
        }
        public string AssemblyName { get; }
        public string ClassName { get; }
        public string AvailabilityClassName { get; set; }
    }
}
