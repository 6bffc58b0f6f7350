// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonRowPanel.
namespace Autodesk.Windows
{
    public class RibbonRowPanel : RibbonItem
    {
        public RibbonItemCollection Items { get; } = new RibbonItemCollection();
    }
}
