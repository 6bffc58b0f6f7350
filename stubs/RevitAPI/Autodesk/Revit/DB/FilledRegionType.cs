// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilledRegionType.
namespace Autodesk.Revit.DB
{
    public class FilledRegionType : ElementType
    {
        public FilledRegionType(Document document) : base(document) { }
        public ElementId ForegroundPatternId { get; set; } = ElementId.InvalidElementId;
        public Color ForegroundPatternColor { get; set; } = new Color(0, 0, 0);
    }
}
