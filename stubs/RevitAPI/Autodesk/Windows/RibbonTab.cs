// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonTab.
namespace Autodesk.Windows
{
    public class RibbonTab
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public bool IsVisible { get; set; } = true;
        public RibbonPanelCollection Panels { get; } = new RibbonPanelCollection();
    }
}
