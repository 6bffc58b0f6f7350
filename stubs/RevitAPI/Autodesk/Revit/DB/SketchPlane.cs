// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SketchPlane.
namespace Autodesk.Revit.DB
{
    public class SketchPlane : Element
    {
        public SketchPlane(Document document, Plane plane) : base(document) { this.plane = plane; }
        readonly Plane plane;
        public static SketchPlane Create(Document document, Plane plane) => new SketchPlane(document, plane);
    }
}
