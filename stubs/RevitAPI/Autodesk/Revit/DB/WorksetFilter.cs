// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetFilter.
namespace Autodesk.Revit.DB
{
    public abstract class WorksetFilter { }
}
