// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonListButton.
namespace Autodesk.Windows
{
    public class RibbonListButton : RibbonButton
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
