// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.RibbonItem.
namespace Autodesk.Revit.UI
{
    // Элемент ленты Revit; его вид на ленте - элемент AdWindows (ComponentManager.Ribbon)
    public abstract class RibbonItem
    {
        internal readonly Autodesk.Windows.RibbonItem item;
        ContextualHelp help;
        internal RibbonItem(RibbonItemData data, Autodesk.Windows.RibbonItem item)
        {
            this.item = item;
            Name = data.Name; item.Name = data.Name; ItemText = data.Text ?? data.Name;
            ToolTip = data.ToolTip; LongDescription = data.LongDescription; help = data.help;
        }
        public string Name { get; }
        public string ItemText { get => item.Text; set => item.Text = value; }
        public string ToolTip { get => item.ToolTip as string; set => item.ToolTip = value; }
        public string LongDescription { get; set; }
        public bool Enabled { get => item.IsEnabled; set => item.IsEnabled = value; }
        public bool Visible { get => item.IsVisible; set => item.IsVisible = value; }
        public void SetContextualHelp(ContextualHelp contextualHelp) => help = contextualHelp;
    }
}
