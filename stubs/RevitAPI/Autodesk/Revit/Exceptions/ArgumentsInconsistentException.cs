// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.ArgumentsInconsistentException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentsInconsistentException : ArgumentException
    {
        public ArgumentsInconsistentException() { }
        public ArgumentsInconsistentException(string message) : base(message) { }
    }
}
