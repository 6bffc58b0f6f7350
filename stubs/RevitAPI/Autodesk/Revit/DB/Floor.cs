// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Floor.
namespace Autodesk.Revit.DB
{
    public class Floor : CeilingAndFloor
    {
        public Floor(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Floors); }
    }
}
