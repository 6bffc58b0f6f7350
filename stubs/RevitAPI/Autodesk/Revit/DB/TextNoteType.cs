// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TextNoteType.
namespace Autodesk.Revit.DB
{
    public class TextNoteType : TextElementType
    {
        public TextNoteType(Document document) : base(document) { }
    }
}
