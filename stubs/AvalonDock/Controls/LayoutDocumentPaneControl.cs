// Заглушка (stand-in) типа Xceed AvalonDock Xceed.Wpf.AvalonDock.Controls.LayoutDocumentPaneControl: панель вкладок документов.
namespace Xceed.Wpf.AvalonDock.Controls
{
    public class LayoutDocumentPaneControl : System.Windows.Controls.TabControl
    {
    }
}
