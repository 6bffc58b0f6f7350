// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ButtonData.
namespace Autodesk.Revit.UI
{
    public abstract class ButtonData : RibbonItemData
    {
        protected ButtonData(string name, string text) : base(name) { Text = text; }
        internal object image, largeImage;
        public System.Windows.Media.ImageSource Image { get => (System.Windows.Media.ImageSource)image; set => image = value; }
        public System.Windows.Media.ImageSource LargeImage { get => (System.Windows.Media.ImageSource)largeImage; set => largeImage = value; }
    }
}
