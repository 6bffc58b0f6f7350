// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ICentralLockedCallback.
namespace Autodesk.Revit.DB
{
    public interface ICentralLockedCallback
    {
        bool ShouldWaitForLockAvailability();
    }
}
