// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TextElement.
namespace Autodesk.Revit.DB
{
    public class TextElement : Element
    {
        public TextElement(Document document) : base(document) { }
        public string Text { get; set; } = "";
        public XYZ Coord { get; set; } = XYZ.Zero;
    }
}
