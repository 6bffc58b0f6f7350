// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.RibbonPanel.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Windows;

namespace Autodesk.Revit.UI
{
    // Панель ленты Revit: кнопки попадают в панель AdWindows вкладки в ComponentManager.Ribbon
    public class RibbonPanel
    {
        internal const string AddInsTab = "Add-Ins";
        static readonly List<RibbonPanel> panels = new List<RibbonPanel>();
        readonly string tabName;
        readonly Autodesk.Windows.RibbonPanel panel;
        readonly List<RibbonItem> items = new List<RibbonItem>();

        RibbonPanel(string tabName, string panelName)
        {
            this.tabName = tabName;
            panel = new Autodesk.Windows.RibbonPanel { Source = { Id = "CustomCtrl_%" + tabName + "%" + panelName, Name = panelName, Title = panelName } };
            ComponentManager.Ribbon.FindTab(tabName).Panels.Add(panel);
        }
        public string Name => panel.Source.Name;
        public string Title { get => panel.Source.Title; set => panel.Source.Title = value; }
        public bool Visible { get => panel.IsVisible; set => panel.IsVisible = value; }
        public bool Enabled { get => panel.IsEnabled; set => panel.IsEnabled = value; }

        internal static void CreateTab(string tabName)
        {
            if (ComponentManager.Ribbon.FindTab(tabName) != null) throw new Autodesk.Revit.Exceptions.ArgumentException("Tab " + tabName + " already exists.");
            ComponentManager.Ribbon.Tabs.Add(new RibbonTab { Id = tabName, Name = tabName, Title = tabName });
        }
        internal static RibbonPanel Create(string tabName, string panelName)
        {
            if (tabName == AddInsTab && ComponentManager.Ribbon.FindTab(AddInsTab) == null) CreateTab(AddInsTab);
            if (ComponentManager.Ribbon.FindTab(tabName) == null) throw new Autodesk.Revit.Exceptions.ArgumentException("Tab " + tabName + " does not exist.");
            if (GetPanels(tabName).Any(p => p.Name == panelName)) throw new Autodesk.Revit.Exceptions.ArgumentException("Panel " + panelName + " already exists.");
            RibbonPanel p = new RibbonPanel(tabName, panelName);
            panels.Add(p);
            return p;
        }
        internal static List<RibbonPanel> GetPanels(string tabName) => panels.Where(p => p.tabName == tabName).ToList();

        // Кнопка ленты: Id как у Revit - CustomCtrl_%CustomCtrl_%вкладка%панель%имя
        RibbonItem Make(RibbonItemData data)
        {
            string id = "CustomCtrl_%" + panel.Source.Id + "%" + data.Name;
            switch (data)
            {
                case ToggleButtonData t: return new ToggleButton(t, new Autodesk.Windows.RibbonButton { Id = id });
                case PushButtonData p: return new PushButton(p, new Autodesk.Windows.RibbonButton { Id = id });
                case SplitButtonData s: return new SplitButton(s, new RibbonSplitButton { Id = id });
                case PulldownButtonData d: return new PulldownButton(d, new RibbonSplitButton { Id = id, IsSplit = false });
            }
            throw new Autodesk.Revit.Exceptions.ArgumentException("Unsupported ribbon item data.");
        }
        public RibbonItem AddItem(RibbonItemData item)
        {
            RibbonItem r = Make(item);
            panel.Source.Items.Add(r.item);
            items.Add(r);
            return r;
        }
        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2) => AddStacked(item1, item2);
        public IList<RibbonItem> AddStackedItems(RibbonItemData item1, RibbonItemData item2, RibbonItemData item3) => AddStacked(item1, item2, item3);
        IList<RibbonItem> AddStacked(params RibbonItemData[] data)
        {
            RibbonRowPanel row = new RibbonRowPanel();
            List<RibbonItem> added = data.Select(Make).ToList();
            foreach (RibbonItem r in added) row.Items.Add(r.item);
            panel.Source.Items.Add(row);
            items.AddRange(added);
            return added;
        }
        public void AddSeparator() { }
        public IList<RibbonItem> GetItems() => items.ToList();
    }
}
