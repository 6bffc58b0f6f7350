// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Events.ViewActivatingEventArgs.
using System;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Events
{
    public class ViewActivatingEventArgs : EventArgs
    {
        public ViewActivatingEventArgs(Document document, View currentActiveView, View newActiveView)
        {
            Document = document; CurrentActiveView = currentActiveView; NewActiveView = newActiveView;
        }
        public Document Document { get; }
        public View CurrentActiveView { get; }
        public View NewActiveView { get; }
    }
}
