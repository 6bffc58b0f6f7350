// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CeilingAndFloor.
namespace Autodesk.Revit.DB
{
    public class CeilingAndFloor : HostObject
    {
        public CeilingAndFloor(Document document) : base(document) { }
    }
}
