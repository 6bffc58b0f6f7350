// Заглушка (stand-in) типа Xceed AvalonDock Xceed.Wpf.AvalonDock.Layout.LayoutContent: содержимое вкладки (подсказка).
namespace Xceed.Wpf.AvalonDock.Layout
{
    public class LayoutContent
    {
        public object ToolTip { get; set; }
    }
}
