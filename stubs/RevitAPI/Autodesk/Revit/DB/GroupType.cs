// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GroupType.
namespace Autodesk.Revit.DB
{
    public class GroupType : ElementType
    {
        public GroupType(Document document) : base(document) { }
    }
}
