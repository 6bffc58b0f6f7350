// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FloorType.
namespace Autodesk.Revit.DB
{
    public class FloorType : HostObjAttributes
    {
        public FloorType(Document document) : base(document) { }
    }
}
