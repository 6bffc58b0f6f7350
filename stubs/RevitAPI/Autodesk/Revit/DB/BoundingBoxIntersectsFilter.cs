// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BoundingBoxIntersectsFilter.
namespace Autodesk.Revit.DB
{
    public class BoundingBoxIntersectsFilter : ElementFilter
    {
        public BoundingBoxIntersectsFilter(Outline outline, double tolerance = 0, bool inverted = false) : base(inverted) { Outline = outline; Tolerance = tolerance; }
        public BoundingBoxIntersectsFilter(Outline outline, bool inverted) : this(outline, 0, inverted) { }
        public Outline Outline { get; }
        public double Tolerance { get; }
        protected override bool Passes(Element e) => e.get_BoundingBox(null) is BoundingBoxXYZ b && b.ToOutline().Intersects(Outline, Tolerance);
    }
}
