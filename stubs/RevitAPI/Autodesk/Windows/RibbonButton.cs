// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonButton.
namespace Autodesk.Windows
{
    public class RibbonButton : RibbonItem { }
}
