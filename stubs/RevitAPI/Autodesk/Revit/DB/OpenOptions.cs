// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.OpenOptions.
namespace Autodesk.Revit.DB
{
    public class OpenOptions
    {
        public DetachFromCentralOption DetachFromCentralOption { get; set; } = DetachFromCentralOption.DoNotDetach;
        public bool Audit { get; set; }
        WorksetConfiguration config = new WorksetConfiguration();
        public WorksetConfiguration GetOpenWorksetsConfiguration() => config;
        public void SetOpenWorksetsConfiguration(WorksetConfiguration openWorksetsConfiguration) => config = openWorksetsConfiguration;
    }
}
