// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IndependentTag.
namespace Autodesk.Revit.DB
{
    public class IndependentTag : Element
    {
        public IndependentTag(Document document) : base(document) { }
        public bool HasLeader { get; set; }
        // Размеров марки без графики нет: рамка марки - точка головы
        public static IndependentTag Create(Document document, ElementId ownerDBViewId, Reference referenceToTag, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt) =>
            new IndependentTag(document) { OwnerViewId = ownerDBViewId, HasLeader = addLeader, TagHeadPosition = pnt, BoundingBox = new BoundingBoxXYZ { Min = pnt, Max = pnt } };
        public static IndependentTag Create(Document document, ElementId symbolId, ElementId ownerDBViewId, Reference referenceToTag, bool addLeader, TagOrientation tagOrientation, XYZ pnt)
        {
            IndependentTag tag = Create(document, ownerDBViewId, referenceToTag, addLeader, TagMode.TM_ADDBY_CATEGORY, tagOrientation, pnt);
            tag.ChangeTypeId(symbolId);
            return tag;
        }
        public XYZ TagHeadPosition { get; set; } = XYZ.Zero;
        public LeaderEndCondition LeaderEndCondition { get; set; } = LeaderEndCondition.Attached;
        readonly System.Collections.Generic.Dictionary<ElementId, XYZ> elbows = new System.Collections.Generic.Dictionary<ElementId, XYZ>();
        public void SetLeaderElbow(Reference referenceTagged, XYZ elbowPosition) => elbows[referenceTagged.ElementId] = elbowPosition;
    }
}
