// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.RibbonItemData.
namespace Autodesk.Revit.UI
{
    public abstract class RibbonItemData
    {
        protected RibbonItemData(string name) { Name = name; }
        public string Name { get; set; }
        public string Text { get; set; }
        public string ToolTip { get; set; }
        public string LongDescription { get; set; }
        // Поля WPF-типов хранятся как object: под Mono (без WPF) тип загружается, пока картинки не трогают
        object toolTipImage;
        internal ContextualHelp help;
        public void SetContextualHelp(ContextualHelp contextualHelp) => help = contextualHelp;
    }
}
