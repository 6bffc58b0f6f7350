// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Result.
namespace Autodesk.Revit.UI
{
    public enum Result { Failed = -1, Succeeded = 0, Cancelled = 1 }
}
