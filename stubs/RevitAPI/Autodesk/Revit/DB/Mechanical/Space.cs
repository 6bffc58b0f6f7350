// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mechanical.Space.
namespace Autodesk.Revit.DB.Mechanical
{
    public class Space : SpatialElement
    {
        public Space(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_MEPSpaces); }
    }
}
