// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IndependentTag.
namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document) { }
        public XYZ TagHeadPosition { get; set; } = XYZ.Zero;
        public LeaderEndCondition LeaderEndCondition { get; set; } = LeaderEndCondition.Attached;
        readonly System.Collections.Generic.Dictionary<ElementId, XYZ> elbows = new System.Collections.Generic.Dictionary<ElementId, XYZ>();
        public void SetLeaderElbow(Reference referenceTagged, XYZ elbowPosition) => elbows[referenceTagged.ElementId] = elbowPosition;
    }
}
