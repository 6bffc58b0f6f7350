// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.HostObject.
namespace Autodesk.Revit.DB
{
    public class HostObject : Element
    {
        public HostObject(Document document) : base(document) { }
    }
}
