// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.UIControlledApplication.
using System;
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Events;

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        readonly UIApplication uiapp;

        public UIControlledApplication(UIApplication uiapp, AddInId activeAddInId)
        {
            this.uiapp = uiapp;
            ActiveAddInId = activeAddInId;
            // Команды надстройки потом выполняются от её имени
            uiapp.ActiveAddInId = activeAddInId;
            ControlledApplication = new ControlledApplication(uiapp.Application);
        }

        public AddInId ActiveAddInId { get; }
        public ControlledApplication ControlledApplication { get; }
        public IntPtr MainWindowHandle => uiapp.MainWindowHandle;
        public event EventHandler<IdlingEventArgs> Idling { add { uiapp.Idling += value; } remove { uiapp.Idling -= value; } }
        public event EventHandler<ViewActivatedEventArgs> ViewActivated { add { uiapp.ViewActivated += value; } remove { uiapp.ViewActivated -= value; } }
        public event EventHandler<ViewActivatingEventArgs> ViewActivating { add { uiapp.ViewActivating += value; } remove { uiapp.ViewActivating -= value; } }
        public event EventHandler<DialogBoxShowingEventArgs> DialogBoxShowing { add { uiapp.DialogBoxShowing += value; } remove { uiapp.DialogBoxShowing -= value; } }

        public void CreateRibbonTab(string tabName) => uiapp.CreateRibbonTab(tabName);
        public RibbonPanel CreateRibbonPanel(string panelName) => uiapp.CreateRibbonPanel(panelName);
        public RibbonPanel CreateRibbonPanel(string tabName, string panelName) => uiapp.CreateRibbonPanel(tabName, panelName);
        public List<RibbonPanel> GetRibbonPanels() => uiapp.GetRibbonPanels();
        public List<RibbonPanel> GetRibbonPanels(string tabName) => uiapp.GetRibbonPanels(tabName);
        public void RegisterDockablePane(DockablePaneId id, string title, IDockablePaneProvider provider) => uiapp.RegisterDockablePane(id, title, provider);
        public DockablePane GetDockablePane(DockablePaneId id) => uiapp.GetDockablePane(id);
    }
}
