// Заглушка (stand-in) типа Revit API Autodesk.Revit.Attributes.TransactionMode.
namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode { Automatic, Manual, ReadOnly }
}
