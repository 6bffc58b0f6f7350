// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.ArgumentOutOfRangeException.
namespace Autodesk.Revit.Exceptions
{
    public class ArgumentOutOfRangeException : ArgumentException
    {
        public ArgumentOutOfRangeException() { }
        public ArgumentOutOfRangeException(string message) : base(message) { }
    }
}
