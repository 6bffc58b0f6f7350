// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.ContinuousRail.
namespace Autodesk.Revit.DB.Architecture
{
    public class ContinuousRail : Element
    {
        public ContinuousRail(Document document) : base(document) { }
        public ElementId HostRailingId { get; set; } = ElementId.InvalidElementId;
    }
}
