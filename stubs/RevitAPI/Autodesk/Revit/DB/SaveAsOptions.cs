// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SaveAsOptions.
namespace Autodesk.Revit.DB
{
    public class SaveAsOptions
    {
        public bool OverwriteExistingFile { get; set; }
        public bool Compact { get; set; }
        WorksharingSaveAsOptions worksharing;
        public void SetWorksharingOptions(WorksharingSaveAsOptions worksharingOptions) => worksharing = worksharingOptions;
    }
}
