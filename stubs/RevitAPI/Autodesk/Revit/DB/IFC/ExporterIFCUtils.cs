// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IFC.ExporterIFCUtils (части лишь подключают это пространство имён).
namespace Autodesk.Revit.DB.IFC
{
    public static class ExporterIFCUtils
    {
    }
}
