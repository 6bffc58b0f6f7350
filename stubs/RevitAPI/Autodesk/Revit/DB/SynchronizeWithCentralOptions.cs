// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SynchronizeWithCentralOptions.
namespace Autodesk.Revit.DB
{
    public class SynchronizeWithCentralOptions
    {
        public bool Compact { get; set; }
        RelinquishOptions relinquish = new RelinquishOptions(true);
        public void SetRelinquishOptions(RelinquishOptions relinquishOptions) => relinquish = relinquishOptions;
    }
}
