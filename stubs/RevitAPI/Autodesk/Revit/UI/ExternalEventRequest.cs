// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ExternalEventRequest.
namespace Autodesk.Revit.UI
{
    public enum ExternalEventRequest { Accepted, Pending, Denied, TimedOut }
}
