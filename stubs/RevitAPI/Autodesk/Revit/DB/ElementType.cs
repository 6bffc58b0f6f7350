// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementType.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }
        public virtual string FamilyName { get; set; } = "";

        // Копия типа с теми же параметрами и значениями под новым именем
        public virtual ElementType Duplicate(string name)
        {
            ElementType copy = (ElementType)CopyTo(Document);
            copy.Name = name;
            return copy;
        }
    }
}
