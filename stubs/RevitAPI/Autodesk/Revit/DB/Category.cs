// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Category.
namespace Autodesk.Revit.DB
{
    public class Category
    {
        public Category(ElementId id, string name, CategoryType categoryType, Category parent = null)
        {
            Id = id; Name = name; CategoryType = categoryType; Parent = parent;
            SubCategories = new CategoryNameMap();
            parent?.SubCategories.Insert(name, this);
        }
        public ElementId Id { get; }
        public string Name { get; set; }
        public CategoryType CategoryType { get; }
        public Category Parent { get; }
        public CategoryNameMap SubCategories { get; }
        public BuiltInCategory BuiltInCategory => Parent == null && Id.Value < 0 ? (BuiltInCategory)Id.Value : BuiltInCategory.INVALID;
        public bool AllowsBoundParameters => Parent == null && CategoryType == CategoryType.Model;
        public bool CanAddSubcategory => Parent == null && CategoryType != CategoryType.Internal;
        public bool IsTagCategory => Parent == null && Name.EndsWith("Tags");
        public Material Material { get; set; }
        public Color LineColor { get; set; } = new Color(0, 0, 0);
        readonly System.Collections.Generic.Dictionary<GraphicsStyleType, int?> lineWeights = new System.Collections.Generic.Dictionary<GraphicsStyleType, int?>();
        public void SetLineWeight(int lineWeight, GraphicsStyleType graphicsStyleType) => lineWeights[graphicsStyleType] = lineWeight;

        public static Category GetCategory(Document document, BuiltInCategory categoryId) => document.Settings.Categories.get_Item(categoryId);
        public static Category GetCategory(Document document, ElementId categoryId) => document.Settings.Categories.Find(categoryId);
        public static bool IsBuiltInCategory(ForgeTypeId categoryTypeId) => categoryTypeId.TypeId.StartsWith("autodesk.revit.category.family");
    }
}
