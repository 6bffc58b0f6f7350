// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonItemCollection.
using System.Collections.ObjectModel;

namespace Autodesk.Windows
{
    public class RibbonItemCollection : Collection<RibbonItem> { }
}
