// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TextElementType.
namespace Autodesk.Revit.DB
{
    public class TextElementType : ElementType
    {
        public TextElementType(Document document) : base(document) { }
    }
}
