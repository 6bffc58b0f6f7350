// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.NavisworksExportOptions.
namespace Autodesk.Revit.DB
{
    public class NavisworksExportOptions
    {
        public NavisworksExportScope ExportScope { get; set; } = NavisworksExportScope.Model;
        public ElementId ViewId { get; set; } = ElementId.InvalidElementId;
        public bool ExportLinks { get; set; }
        public bool ExportParts { get; set; }
        public bool ExportRoomAsAttribute { get; set; }
        public bool ExportRoomGeometry { get; set; }
        public bool ConvertElementProperties { get; set; }
        public bool DivideFileIntoLevels { get; set; } = true;
        public bool ExportElementIds { get; set; } = true;
        public bool FindMissingMaterials { get; set; } = true;
        public NavisworksCoordinates Coordinates { get; set; } = NavisworksCoordinates.Shared;
        public bool ExportUrls { get; set; } = true;
        public double FacetingFactor { get; set; } = 1;
    }
}
