// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.DockablePane.
using System.Collections.Generic;

namespace Autodesk.Revit.UI
{
    // Зарегистрированные панели: провайдер настраивает панель при регистрации, показ - только флаг
    public class DockablePane
    {
        static readonly Dictionary<DockablePaneId, DockablePane> panes = new Dictionary<DockablePaneId, DockablePane>();
        DockablePane(DockablePaneId id, string title) { Id = id; Title = title; }
        public DockablePaneId Id { get; }
        public string Title { get; }
        public DockablePaneProviderData Data { get; } = new DockablePaneProviderData();
        bool shown = true;
        public void Show() => shown = true;
        public void Hide() => shown = false;
        public bool IsShown() => shown;

        internal static void Register(DockablePaneId id, string title, IDockablePaneProvider provider)
        {
            if (panes.ContainsKey(id)) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The pane is already registered.");
            DockablePane p = new DockablePane(id, title);
            provider.SetupDockablePane(p.Data);
            panes[id] = p;
        }
        internal static DockablePane Get(DockablePaneId id)
        {
            if (!panes.TryGetValue(id, out DockablePane p)) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The pane is not registered.");
            return p;
        }
    }
}
