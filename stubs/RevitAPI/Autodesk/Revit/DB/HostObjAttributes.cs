// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.HostObjAttributes.
namespace Autodesk.Revit.DB
{
    public class HostObjAttributes : ElementType
    {
        public HostObjAttributes(Document document) : base(document) { }
    }
}
