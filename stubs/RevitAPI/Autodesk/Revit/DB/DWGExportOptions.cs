// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DWGExportOptions.
namespace Autodesk.Revit.DB
{
    public class DWGExportOptions : ACADExportOptions
    {
        public bool MergedViews { get; set; }
    }
}
