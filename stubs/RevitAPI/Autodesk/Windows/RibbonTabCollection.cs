// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonTabCollection.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonTabCollection : Collection<RibbonTab> { }
}
