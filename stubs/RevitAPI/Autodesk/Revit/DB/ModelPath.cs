// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ModelPath.
namespace Autodesk.Revit.DB
{
    public class ModelPath
    {
        internal ModelPath(string path) { Path = path; }
        internal string Path { get; }
        public bool ServerPath => Path.StartsWith("RSN://");
        public bool Empty => Path.Length == 0;
        public string CentralServerPath => ServerPath ? Path.Substring(6).Split('/')[0] : "";
    }
}
