// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.SplitButton.
using System.Linq;

namespace Autodesk.Revit.UI
{
    public class SplitButton : PulldownButton
    {
        internal SplitButton(SplitButtonData data, Autodesk.Windows.RibbonSplitButton item) : base(data, item) { }
        PushButton current;
    }
}
