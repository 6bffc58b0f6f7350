// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Events.ApplicationInitializedEventArgs.
using System;

namespace Autodesk.Revit.DB.Events
{
    public class ApplicationInitializedEventArgs : EventArgs { }
}
