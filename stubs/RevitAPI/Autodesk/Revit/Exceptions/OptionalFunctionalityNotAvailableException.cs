// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.OptionalFunctionalityNotAvailableException.
namespace Autodesk.Revit.Exceptions
{
    public class OptionalFunctionalityNotAvailableException : InvalidOperationException
    {
        public OptionalFunctionalityNotAvailableException() { }
        public OptionalFunctionalityNotAvailableException(string message) : base(message) { }
    }
}
