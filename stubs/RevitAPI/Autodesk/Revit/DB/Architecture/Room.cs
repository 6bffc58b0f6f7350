// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.Room.
namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        public Room(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Rooms); }
    }
}
