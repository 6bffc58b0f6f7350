// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.RoofBase.
namespace Autodesk.Revit.DB
{
    public class RoofBase : HostObject
    {
        public RoofBase(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Roofs); }
    }
}
