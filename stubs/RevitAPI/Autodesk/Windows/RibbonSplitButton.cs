// Заглушка (stand-in) типа AdWindows Autodesk.Windows.RibbonSplitButton.
namespace Autodesk.Windows
{
    public class RibbonSplitButton : RibbonListButton
    {
        public bool IsSplit { get; set; } = true;
    }
}
