// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElevationMarker.
namespace Autodesk.Revit.DB
{
    public class ElevationMarker : Element
    {
        readonly ElementId[] views = new ElementId[4];
        public ElevationMarker(Document document) : base(document) { }
        public int MaximumViewCount => 4;
        public ElementId GetViewId(int index) => views[index] ?? ElementId.InvalidElementId;
    }
}
