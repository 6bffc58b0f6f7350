// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Events.DocumentOpenedEventArgs.
using System;

namespace Autodesk.Revit.DB.Events
{
    public class DocumentOpenedEventArgs : EventArgs
    {
        public DocumentOpenedEventArgs(Document document) { Document = document; }
        public Document Document { get; }
    }
}
