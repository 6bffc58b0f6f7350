// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.StairsLanding.
namespace Autodesk.Revit.DB.Architecture
{
    public class StairsLanding : Element
    {
        public StairsLanding(Document document) : base(document) { }
        public ElementId StairsId { get; set; } = ElementId.InvalidElementId;
        public Stairs GetStairs() => Document.GetElement(StairsId) as Stairs;
    }
}
