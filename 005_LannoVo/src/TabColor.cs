/*
 * Static lookups that find AvalonDock document pane controls inside a pane group, and tab items
 * inside a pane, through Extentions.FindVisualChildren.
 */
using System.Collections.Generic;
using Xceed.Wpf.AvalonDock;
using Xceed.Wpf.AvalonDock.Controls;
using System.Windows.Controls;
using System.Windows;

namespace LannoVo
{
    class TabColor
    {
        public static IEnumerable<LayoutDocumentPaneControl> GetDocumentPanes(LayoutDocumentPaneGroupControl docTabGroup)
        {
            IEnumerable<LayoutDocumentPaneControl> result = null;
            // A null argument gives an empty list instead of null, so callers can enumerate the
            // result directly.
            if (docTabGroup != null)
            {
                result = Extentions.FindVisualChildren<LayoutDocumentPaneControl>(docTabGroup);
            }
            else result = new List<LayoutDocumentPaneControl>();
            return result;
        }

        public static IEnumerable<TabItem> GetDocumentTabs(LayoutDocumentPaneControl docPane)
        {
            IEnumerable<TabItem> result = null;
            if (docPane != null)
            {
                result = Extentions.FindVisualChildren<TabItem>(docPane);
            }
            else result = new List<TabItem>();
            return result;
        }
    }
}
