// Заглушка (stand-in) типа Revit API Autodesk.Revit.Exceptions.OperationCanceledException.
namespace Autodesk.Revit.Exceptions
{
    public class OperationCanceledException : ApplicationException
    {
        public OperationCanceledException() { }
        public OperationCanceledException(string message) : base(message) { }
    }
}
