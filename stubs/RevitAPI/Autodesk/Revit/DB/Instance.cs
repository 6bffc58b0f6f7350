// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Instance.
namespace Autodesk.Revit.DB
{
    public class Instance : Element
    {
        public Instance(Document document) : base(document) { }
        public Transform Transform { get; set; } = Transform.Identity;
        public virtual Transform GetTransform() => Transform;
        public Transform GetTotalTransform() => GetTransform();
    }
}
