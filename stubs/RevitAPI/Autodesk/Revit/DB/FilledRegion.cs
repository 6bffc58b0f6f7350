// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilledRegion.
namespace Autodesk.Revit.DB
{
    public class FilledRegion : Element
    {
        public FilledRegion(Document document) : base(document) { }
    }
}
