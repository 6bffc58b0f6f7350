// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.OptionalFunctionalityUtils.
namespace Autodesk.Revit.DB
{
    public static class OptionalFunctionalityUtils
    {
        // Экспортёр Navisworks есть: он пишет пустой файл .nwc (Document.Export)
        public static bool IsNavisworksExporterAvailable() => true;
    }
}
