// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonPanelCollection.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonPanelCollection : Collection<RibbonPanel> { }
}
