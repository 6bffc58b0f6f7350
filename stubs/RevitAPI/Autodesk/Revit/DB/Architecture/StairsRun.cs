// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.StairsRun.
namespace Autodesk.Revit.DB.Architecture
{
    public class StairsRun : Element
    {
        public StairsRun(Document document) : base(document) { }
        public ElementId StairsId { get; set; } = ElementId.InvalidElementId;
        public Stairs GetStairs() => Document.GetElement(StairsId) as Stairs;
    }
}
