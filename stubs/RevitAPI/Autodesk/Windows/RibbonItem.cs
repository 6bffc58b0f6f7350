// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonItem.
namespace Autodesk.Windows
{
    public class RibbonItem
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Text { get; set; }
        public bool ShowText { get; set; } = true;
        public object ToolTip { get; set; }
        public object Tag { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsEnabled { get; set; } = true;
        // Поля WPF-типов хранятся как object: под Mono (без WPF) тип загружается, пока картинки не трогают
        internal object image, largeImage;
        public System.Windows.Media.ImageSource Image { get => (System.Windows.Media.ImageSource)image; set => image = value; }
        public System.Windows.Media.ImageSource LargeImage { get => (System.Windows.Media.ImageSource)largeImage; set => largeImage = value; }
    }
}
