// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TransactWithCentralOptions.
namespace Autodesk.Revit.DB
{
    public class TransactWithCentralOptions
    {
        ICentralLockedCallback callback;
        public void SetLockCallback(ICentralLockedCallback lockCallback) => callback = lockCallback;
    }
}
