// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetKindFilter.
namespace Autodesk.Revit.DB
{
    public class WorksetKindFilter : WorksetFilter
    {
        public WorksetKindFilter(WorksetKind worksetKind) { Kind = worksetKind; }
        internal WorksetKind Kind { get; }
    }
}
