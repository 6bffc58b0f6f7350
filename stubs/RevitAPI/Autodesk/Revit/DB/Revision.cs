// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Revision.
namespace Autodesk.Revit.DB
{
    public class Revision : Element
    {
        public Revision(Document document) : base(document) { }
        public static Revision Create(Document document) => new Revision(document);
    }
}
