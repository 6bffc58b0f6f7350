// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.Railing.
namespace Autodesk.Revit.DB.Architecture
{
    public class Railing : Element
    {
        public Railing(Document document) : base(document) { }
        public ElementId HostId { get; set; } = ElementId.InvalidElementId;
    }
}
