// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementType.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }
        public virtual string FamilyName { get; set; } = "";
        // У типа последовательности узлов семейство и тип - его узел (REPEATER_COMPONENT_SYMBOL)
        internal override Parameter BuiltIn(BuiltInParameter id) =>
            id == BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM && get_Parameter(BuiltInParameter.REPEATER_COMPONENT_SYMBOL) != null
            ? Tied(id, StorageType.ElementId, e => e.get_Parameter(BuiltInParameter.REPEATER_COMPONENT_SYMBOL).AsElementId()) : base.BuiltIn(id);

        // Копия типа с теми же параметрами и значениями под новым именем
        public virtual ElementType Duplicate(string name)
        {
            ElementType copy = (ElementType)CopyTo(Document);
            copy.Name = name;
            return copy;
        }
    }
}
