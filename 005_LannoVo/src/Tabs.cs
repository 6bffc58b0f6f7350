using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Media;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xceed.Wpf.AvalonDock.Controls;
using Xceed.Wpf.AvalonDock.Layout;

namespace LannoVo
{
    /// <summary>
    /// Вкладки документов главного окна Revit (AvalonDock) и их связь с документами API
    /// </summary>
    public static class Tabs
    {
        public static Visual GetDocumentTabGroup(UIApplication uiapp)
        {
            HwndSource source = HwndSource.FromHwnd(uiapp.MainWindowHandle);
            if (source == null) return null;
            return Extentions.FindVisualChildren<LayoutDocumentPaneGroupControl>(source.RootVisual).FirstOrDefault();
        }

        public static IEnumerable<Visual> GetDocumentPanes(Visual docTabGroup)
        {
            return TabColor.GetDocumentPanes(docTabGroup as LayoutDocumentPaneGroupControl);
        }

        public static IEnumerable<Visual> GetDocumentTabs(Visual docPane)
        {
            return TabColor.GetDocumentTabs(docPane as LayoutDocumentPaneControl);
        }

        /// <summary>
        /// Документ вкладки: подсказка вкладки "Документ - Вид"
        /// </summary>
        public static long GetTabDocumentId(TabItem tab)
        {
            string tip = ((tab.Content as LayoutContent)?.ToolTip ?? tab.ToolTip)?.ToString() ?? "";
            int i = tip.IndexOf(" - ");
            return (i < 0 ? tip : tip.Substring(0, i)).GetHashCode();
        }

        public static long GetAPIDocumentId(Document doc)
        {
            return doc.Title.GetHashCode();
        }
    }
}
