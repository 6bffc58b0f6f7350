// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementIntersectsSolidFilter.
namespace Autodesk.Revit.DB
{
    public class ElementIntersectsSolidFilter : ElementFilter
    {
        readonly Solid solid;
        public ElementIntersectsSolidFilter(Solid solid, bool inverted = false) : base(inverted) { this.solid = solid; }
        // Пересечение по габаритам (геометрического ядра в заглушке нет)
        protected override bool Passes(Element e) => e.get_BoundingBox(null) is BoundingBoxXYZ b && b.ToOutline().Intersects(solid.GetBoundingBox().ToOutline(), 0);
    }
}
