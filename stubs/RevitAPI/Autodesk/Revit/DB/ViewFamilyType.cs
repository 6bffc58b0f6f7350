// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewFamilyType.
namespace Autodesk.Revit.DB
{
    public class ViewFamilyType : ElementType
    {
        public ViewFamilyType(Document document, ViewFamily viewFamily) : base(document) { ViewFamily = viewFamily; }
        public ViewFamily ViewFamily { get; }
        public ElementId DefaultTemplateId { get; set; } = ElementId.InvalidElementId;
    }
}
