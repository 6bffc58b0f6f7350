// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ProjectLocation.
namespace Autodesk.Revit.DB
{
    public class ProjectLocation : Element
    {
        public ProjectLocation(Document document) : base(document) { }
        public Transform Transform { get; set; } = Transform.Identity;
        public Transform GetTransform() => Transform;
    }
}
