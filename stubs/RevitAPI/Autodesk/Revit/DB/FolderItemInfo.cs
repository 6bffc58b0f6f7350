// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FolderItemInfo.
namespace Autodesk.Revit.DB
{
    public class FolderItemInfo
    {
        public FolderItemInfo(ElementId elementId, string name) { ElementId = elementId; Name = name; }
        public ElementId ElementId { get; }
        public string Name { get; }
    }
}
