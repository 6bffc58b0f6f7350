// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.FileArgumentNotFoundException.
namespace Autodesk.Revit.Exceptions
{
    public class FileArgumentNotFoundException : ArgumentException
    {
        public FileArgumentNotFoundException() { }
        public FileArgumentNotFoundException(string message) : base(message) { }
    }
}
