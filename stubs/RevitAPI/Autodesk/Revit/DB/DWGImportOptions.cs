// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DWGImportOptions.
namespace Autodesk.Revit.DB
{
    public class DWGImportOptions
    {
        public ImportPlacement Placement { get; set; } = ImportPlacement.Centered;
        public ImportUnit Unit { get; set; } = ImportUnit.Default;
        public ImportColorMode ColorMode { get; set; } = ImportColorMode.Preserved;
        public bool ThisViewOnly { get; set; }
        public bool VisibleLayersOnly { get; set; }
        public double CustomScale { get; set; } = 1;
        public bool OrientToView { get; set; } = true;
        public bool AutoCorrectAlmostVHLines { get; set; } = true;
        public View View { get; set; }
    }
}
