// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ACADExportOptions.
namespace Autodesk.Revit.DB
{
    public abstract class ACADExportOptions : BaseExportOptions
    {
        public ACADVersion FileVersion { get; set; } = ACADVersion.Default;
        public SolidGeometry ExportOfSolids { get; set; }
        public ACAObjectPreference ACAPreference { get; set; }
        public TextTreatment TextTreatment { get; set; }
        public bool HideUnreferenceViewTags { get; set; }
    }
}
