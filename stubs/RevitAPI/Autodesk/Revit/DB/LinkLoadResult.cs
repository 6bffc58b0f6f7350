// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LinkLoadResult.
namespace Autodesk.Revit.DB
{
    public class LinkLoadResult
    {
        public ElementId ElementId { get; set; } = ElementId.InvalidElementId;
    }
}
