// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.PulldownButton.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.UI
{
    public class PulldownButton : RibbonButton
    {
        internal readonly List<RibbonItem> items = new List<RibbonItem>();
        internal PulldownButton(PulldownButtonData data, Autodesk.Windows.RibbonSplitButton item) : base(data, item) { }

        public PushButton AddPushButton(PushButtonData buttonData)
        {
            Autodesk.Windows.RibbonButton b = new Autodesk.Windows.RibbonButton { Id = item.Id + "%" + buttonData.Name };
            ((Autodesk.Windows.RibbonSplitButton)item).Items.Add(b);
            PushButton p = buttonData is ToggleButtonData t ? new ToggleButton(t, b) : new PushButton(buttonData, b);
            items.Add(p);
            return p;
        }
        public void AddSeparator() { }
        public IList<PushButton> GetItems() => items.OfType<PushButton>().ToList();
    }
}
