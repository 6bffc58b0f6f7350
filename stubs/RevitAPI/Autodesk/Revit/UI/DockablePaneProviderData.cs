// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.DockablePaneProviderData.
namespace Autodesk.Revit.UI
{
    public class DockablePaneProviderData
    {
        // Поля WPF-типов хранятся как object: под Mono (без WPF) тип загружается, пока картинки не трогают
        object frameworkElement;
        public System.Windows.FrameworkElement FrameworkElement { get => (System.Windows.FrameworkElement)frameworkElement; set => frameworkElement = value; }
        public DockablePaneState InitialState { get; set; } = new DockablePaneState();
    }
}
