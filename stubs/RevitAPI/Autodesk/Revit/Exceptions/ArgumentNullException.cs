// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.ArgumentNullException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentNullException : ArgumentException
    {
        public ArgumentNullException() { }
        public ArgumentNullException(string message) : base(message) { }
    }
}
