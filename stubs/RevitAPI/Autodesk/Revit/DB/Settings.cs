// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Settings.
namespace Autodesk.Revit.DB
{
    public class Settings
    {
        internal Settings(Document document) { Categories = new Categories(document); }
        public Categories Categories { get; }
    }
}
