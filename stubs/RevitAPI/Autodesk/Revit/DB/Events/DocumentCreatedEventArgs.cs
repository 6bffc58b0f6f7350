// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Events.DocumentCreatedEventArgs.
using System;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentCreatedEventArgs : EventArgs
    {
        public DocumentCreatedEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
