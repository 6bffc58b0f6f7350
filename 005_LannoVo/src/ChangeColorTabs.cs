using System.Windows.Controls;
using System.Windows.Media;
using Autodesk.Revit.UI;

namespace LannoVo
{
    /// <summary>
    /// Цвет вкладок видов: 0 - по умолчанию, 1 - вкладки одного документа одного цвета
    /// </summary>
    public class ChangeColorTabs
    {
        static readonly Brush[] brushes = { Brushes.LightSkyBlue, Brushes.LightGreen, Brushes.Khaki, Brushes.LightPink, Brushes.Plum, Brushes.LightSalmon, Brushes.PaleTurquoise, Brushes.Wheat };

        public ChangeColorTabs(UIApplication uiapp, int mode)
        {
            List<long> docs = new List<long>();
            foreach (Visual pane in Tabs.GetDocumentPanes(Tabs.GetDocumentTabGroup(uiapp)))
                foreach (TabItem tab in Tabs.GetDocumentTabs(pane))
                {
                    if (mode == 0)
                    {
                        tab.ClearValue(Control.BackgroundProperty);
                        continue;
                    }
                    long id = Tabs.GetTabDocumentId(tab);
                    if (!docs.Contains(id)) docs.Add(id);
                    tab.Background = brushes[docs.IndexOf(id) % brushes.Length];
                }
        }
    }
}
