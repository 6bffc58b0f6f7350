// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TextNote.
namespace Autodesk.Revit.DB
{
    public class TextNote : TextElement
    {
        public HorizontalTextAlignment HorizontalAlignment { get; set; } = HorizontalTextAlignment.Left;
        public double Width { get; set; }
        public TextNote(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_TextNotes); }
        public static TextNote Create(Document document, ElementId viewId, XYZ position, string text, ElementId typeId)
        {
            TextNote note = new TextNote(document) { OwnerViewId = viewId, Coord = position, Text = text };
            note.ChangeTypeId(typeId);
            return note;
        }
    }
}
