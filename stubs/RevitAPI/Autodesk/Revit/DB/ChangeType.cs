// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ChangeType.
namespace Autodesk.Revit.DB
{
    public class ChangeType
    {
        internal ChangeType(string kind) { Kind = kind; }
        internal string Kind { get; }
    }
}
