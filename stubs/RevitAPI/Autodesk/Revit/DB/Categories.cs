// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Categories.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public class Categories : IEnumerable
    {
        readonly Document document;
        readonly Dictionary<long, Category> items = new Dictionary<long, Category>();

        // Все встроенные категории; имя по имени члена перечисления без OST_, марки (Tags) - аннотации
        internal Categories(Document document)
        {
            this.document = document;
            foreach (BuiltInCategory bic in System.Enum.GetValues(typeof(BuiltInCategory))) if (bic != BuiltInCategory.INVALID) get_Item(bic);
        }

        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(string name) => get_Item(name) != null;
        [IndexerName("Items")] public Category this[string name] => get_Item(name);
        [IndexerName("Items")] public Category this[BuiltInCategory categoryId] => get_Item(categoryId);
        public Category get_Item(string name) => items.Values.FirstOrDefault(c => c.Name == name);
        public Category get_Item(BuiltInCategory categoryId)
        {
            if (!items.TryGetValue((long)categoryId, out Category c))
            {
                string name = categoryId.ToString().Replace("OST_", "");
                items[(long)categoryId] = c = new Category(new ElementId(categoryId), name, name.EndsWith("Tags") || name == "TextNotes" || name == "Dimensions" || name == "GenericAnnotation" ? CategoryType.Annotation : CategoryType.Model);
            }
            return c;
        }
        internal Category Find(ElementId id) => id.Value <= -2000000 ? get_Item((BuiltInCategory)id.Value)
            : items.Values.SelectMany(p => p.SubCategories.Cast<Category>()).FirstOrDefault(s => s.Id == id);

        public Category NewSubcategory(Category parentCategory, string name) => new Category(document.NewId(), name, parentCategory.CategoryType, parentCategory);
        public IEnumerator GetEnumerator() => items.Values.GetEnumerator();
    }
}
