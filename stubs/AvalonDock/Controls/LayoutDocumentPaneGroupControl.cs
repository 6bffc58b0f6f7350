// Заглушка (stand-in) типа Xceed AvalonDock Xceed.Wpf.AvalonDock.Controls.LayoutDocumentPaneGroupControl: группа панелей документов.
namespace Xceed.Wpf.AvalonDock.Controls
{
    public class LayoutDocumentPaneGroupControl : System.Windows.Controls.Grid
    {
    }
}
