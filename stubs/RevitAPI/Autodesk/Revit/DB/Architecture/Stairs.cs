// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.Stairs.
namespace Autodesk.Revit.DB.Architecture
{
    public class Stairs : Element
    {
        public Stairs(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Stairs); }
    }
}
