// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Ceiling.
namespace Autodesk.Revit.DB
{
    public class Ceiling : CeilingAndFloor
    {
        public Ceiling(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Ceilings); }
    }
}
