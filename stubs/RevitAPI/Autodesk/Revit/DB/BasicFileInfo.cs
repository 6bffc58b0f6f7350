// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BasicFileInfo.
namespace Autodesk.Revit.DB
{
    public class BasicFileInfo
    {
        BasicFileInfo(string path) { CentralPath = ""; Format = "2024"; IsWorkshared = false; }
        public bool IsWorkshared { get; }
        public string CentralPath { get; }
        public string Format { get; }
        public static BasicFileInfo Extract(string file) => new BasicFileInfo(file);
    }
}
