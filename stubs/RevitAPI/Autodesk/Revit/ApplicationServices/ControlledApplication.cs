// Заглушка (stand-in) типа Revit API Autodesk.Revit.ApplicationServices.ControlledApplication.
using System;
using Autodesk.Revit.DB.Events;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        readonly Application app;
        public ControlledApplication(Application app) { this.app = app; }
        public string VersionNumber => app.VersionNumber;
        public string VersionName => app.VersionName;
        public LanguageType Language => app.Language;
        public string CurrentUserAddinsLocation => System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Autodesk", "Revit", "Addins", app.VersionNumber);
        public string SharedParametersFilename { get => app.SharedParametersFilename; set => app.SharedParametersFilename = value; }
        public event EventHandler<ApplicationInitializedEventArgs> ApplicationInitialized { add { app.ApplicationInitialized += value; } remove { app.ApplicationInitialized -= value; } }
        public event EventHandler<DocumentOpenedEventArgs> DocumentOpened { add { app.DocumentOpened += value; } remove { app.DocumentOpened -= value; } }
        public event EventHandler<DocumentCreatedEventArgs> DocumentCreated { add { app.DocumentCreated += value; } remove { app.DocumentCreated -= value; } }
        public event EventHandler<DocumentClosedEventArgs> DocumentClosed { add { app.DocumentClosed += value; } remove { app.DocumentClosed -= value; } }
    }
}
