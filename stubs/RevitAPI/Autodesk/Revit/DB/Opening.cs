// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Opening.
namespace Autodesk.Revit.DB
{
    // Прямоугольный проем в стене между двумя углами
    public class Opening : Element
    {
        public Opening(Document document, Element host, XYZ first, XYZ second) : base(document) { Host = host; BoundaryRect = new[] { first, second }; }
        public Element Host { get; }
        public XYZ[] BoundaryRect { get; }
        internal override bool DependsOn(ElementId id) => base.DependsOn(id) || Host.Id == id;
    }
}
