// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.ArgumentException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentException : ApplicationException
    {
        public ArgumentException() { }
        public ArgumentException(string message) : base(message) { }
    }
}
