// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CADLinkType.
namespace Autodesk.Revit.DB
{
    public class CADLinkType : ElementType
    {
        public CADLinkType(Document document) : base(document) { }
    }
}
