// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Events.IdlingEventArgs.
using System;

namespace Autodesk.Revit.UI.Events
{
    public class IdlingEventArgs : EventArgs
    {
    }
}
