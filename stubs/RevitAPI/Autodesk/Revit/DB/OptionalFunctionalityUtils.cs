// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.OptionalFunctionalityUtils.
namespace Autodesk.Revit.DB
{
    public static class OptionalFunctionalityUtils
    {
        // Экспортёра Navisworks в заглушке нет
        public static bool IsNavisworksExporterAvailable() => false;
    }
}
