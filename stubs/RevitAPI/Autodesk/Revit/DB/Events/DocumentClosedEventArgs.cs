// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Events.DocumentClosedEventArgs.
using System;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentClosedEventArgs : EventArgs
    {
        public DocumentClosedEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
