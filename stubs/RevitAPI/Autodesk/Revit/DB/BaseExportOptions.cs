// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BaseExportOptions.
namespace Autodesk.Revit.DB
{
    public class BaseExportOptions
    {
    }
}
