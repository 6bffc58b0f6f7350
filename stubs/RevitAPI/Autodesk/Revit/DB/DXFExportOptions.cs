// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DXFExportOptions.
namespace Autodesk.Revit.DB
{
    public class DXFExportOptions : ACADExportOptions
    {
    }
}
