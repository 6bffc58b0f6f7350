// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BoundarySegment.
namespace Autodesk.Revit.DB
{
    public class BoundarySegment
    {
        readonly Curve curve;
        public BoundarySegment(Curve curve, ElementId elementId) { this.curve = curve; ElementId = elementId; }
        public ElementId ElementId { get; }
        public Curve GetCurve() => curve;
    }
}
