// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Reference.
namespace Autodesk.Revit.DB
{
    public class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        public ElementId ElementId { get; }
        public ElementId LinkedElementId { get; set; } = ElementId.InvalidElementId;
        public XYZ GlobalPoint { get; set; }
        public UV UVPoint { get; set; }
        public ElementReferenceType ElementReferenceType { get; set; } = ElementReferenceType.REFERENCE_TYPE_NONE;
        public string ConvertToStableRepresentation(Document document) => document.GetElement(ElementId)?.UniqueId + (LinkedElementId != ElementId.InvalidElementId ? ":0:RVTLINK:" + LinkedElementId : "");
    }
}
