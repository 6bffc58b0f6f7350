// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Events.DialogBoxShowingEventArgs.
using System;

namespace Autodesk.Revit.UI.Events
{
    public class DialogBoxShowingEventArgs : EventArgs
    {
        public DialogBoxShowingEventArgs(string dialogId) { DialogId = dialogId; }
        public string DialogId { get; }
        public bool IsValidObject => true;
        public int OverriddenResult { get; private set; }
        public bool OverrideResult(int resultCode) { OverriddenResult = resultCode; return true; }
    }
}
