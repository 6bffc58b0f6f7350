// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.RibbonButton.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonButton : RibbonItem
    {
        internal RibbonButton(ButtonData data, Autodesk.Windows.RibbonItem item) : base(data, item) { item.image = data.image; item.largeImage = data.largeImage; }
        public System.Windows.Media.ImageSource Image { get => item.Image; set => item.Image = value; }
        public System.Windows.Media.ImageSource LargeImage { get => item.LargeImage; set => item.LargeImage = value; }
    }
}
