// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.UIApplication.
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public class UIApplication
    {
        internal static UIApplication current;
        public UIApplication(Autodesk.Revit.ApplicationServices.Application application) { Application = application; current = this; }
        public Autodesk.Revit.ApplicationServices.Application Application { get; }
        public UIDocument ActiveUIDocument { get; set; }
        public AddInId ActiveAddInId { get; internal set; }
        public IntPtr MainWindowHandle => IntPtr.Zero;
        public event EventHandler<IdlingEventArgs> Idling;
        public event EventHandler<ViewActivatedEventArgs> ViewActivated;
        public event EventHandler<ViewActivatingEventArgs> ViewActivating;
        public event EventHandler<DialogBoxShowingEventArgs> DialogBoxShowing;

        // Хост вызывает в простое: событие Idling, затем обработчики поднятых ExternalEvent
        public void RaiseIdling()
        {
            Idling?.Invoke(this, new IdlingEventArgs());
            ExternalEvent.ExecutePending(this);
        }

        // Смена активного вида: ViewActivating, затем ViewActivated
        internal void ChangeView(UIDocument uidoc, View view)
        {
            View previous = uidoc.Document.ActiveView;
            ViewActivating?.Invoke(this, new ViewActivatingEventArgs(uidoc.Document, previous, view));
            uidoc.Document.ActiveView = view;
            ViewActivated?.Invoke(this, new ViewActivatedEventArgs(uidoc.Document, previous, view));
        }
        // Диалог Revit: надстройки могут ответить за пользователя (OverrideResult)
        internal int ShowingDialog(DialogBoxShowingEventArgs args)
        {
            DialogBoxShowing?.Invoke(this, args);
            return args.OverriddenResult;
        }

        public UIDocument OpenAndActivateDocument(string fileName)
        {
            ActiveUIDocument = new UIDocument(Application.OpenDocumentFile(fileName)) { Application = this };
            return ActiveUIDocument;
        }

        public UIDocument OpenAndActivateDocument(ModelPath modelPath, OpenOptions openOptions, bool detachAndPrompt) =>
            OpenAndActivateDocument(ModelPathUtils.ConvertModelPathToUserVisiblePath(modelPath));

        // Команды Revit здесь не исполняются: запрос принимается и забывается
        public void PostCommand(RevitCommandId commandId) { }

        public DockablePane GetDockablePane(DockablePaneId id) => DockablePane.Get(id);
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => DockablePane.Register(id, title, provider);

        public void CreateRibbonTab(string tabName) => RibbonPanel.CreateTab(tabName);
        public RibbonPanel CreateRibbonPanel(string panelName) => RibbonPanel.Create(RibbonPanel.AddInsTab, panelName);
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName) => RibbonPanel.Create(tabName, panelName);
        public List<RibbonPanel> GetRibbonPanels() => RibbonPanel.GetPanels(RibbonPanel.AddInsTab);
        public List<RibbonPanel> GetRibbonPanels(string tabName) => RibbonPanel.GetPanels(tabName);
    }
}
