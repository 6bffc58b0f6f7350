// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetPreview.
namespace Autodesk.Revit.DB
{
    public class WorksetPreview
    {
        internal WorksetPreview(WorksetId id, string name, string owner, bool isDefault) { Id = id; Name = name; Owner = owner; IsDefaultWorkset = isDefault; }
        public WorksetId Id { get; }
        public string Name { get; }
        public string Owner { get; }
        public bool IsDefaultWorkset { get; }
    }
}
