// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Material.
namespace Autodesk.Revit.DB
{
    public class Material : Element
    {
        public Material(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Materials); }
        public Color Color { get; set; } = new Color(127, 127, 127);
        public static ElementId Create(Document document, string name) => new Material(document) { Name = name }.Id;
    }
}
