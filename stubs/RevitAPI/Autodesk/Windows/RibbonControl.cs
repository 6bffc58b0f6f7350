// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonControl.
namespace Autodesk.Windows
{
    public class RibbonControl
    {
        public RibbonTabCollection Tabs { get; } = new RibbonTabCollection();
        public RibbonTab FindTab(string id) { foreach (RibbonTab t in Tabs) if (t.Id == id) return t; return null; }
    }
}
