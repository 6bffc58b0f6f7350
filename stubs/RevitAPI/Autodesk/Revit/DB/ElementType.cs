// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementType.
namespace Autodesk.Revit.DB
{
    public class ElementType : Element
    {
        public ElementType(Document document) : base(document) { }
        public virtual string FamilyName { get; set; } = "";
        // У типа последовательности узлов семейство и тип, как и узел (REPEATING_DETAIL_ELEMENT), - его узел (REPEATER_COMPONENT_SYMBOL);
        // компоновка (1 - фиксированное расстояние, 4 - заполнение) и шаг - его REPEATER_ARRANGEMENT и REPEATER_INTERVAL
        internal override Parameter BuiltIn(BuiltInParameter id)
        {
            BuiltInParameter of = id == BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM || id == BuiltInParameter.REPEATING_DETAIL_ELEMENT ? BuiltInParameter.REPEATER_COMPONENT_SYMBOL
                : id == BuiltInParameter.REPEATING_DETAIL_LAYOUT ? BuiltInParameter.REPEATER_ARRANGEMENT : id == BuiltInParameter.REPEATING_DETAIL_SPACING ? BuiltInParameter.REPEATER_INTERVAL : BuiltInParameter.INVALID;
            Parameter p = of == BuiltInParameter.INVALID || get_Parameter(BuiltInParameter.REPEATER_COMPONENT_SYMBOL) == null ? null : get_Parameter(of);
            return p != null ? Tied(id, p.StorageType, e => e.get_Parameter(of).value) : base.BuiltIn(id);
        }

        // Копия типа с теми же параметрами и значениями под новым именем
        public virtual ElementType Duplicate(string name)
        {
            ElementType copy = (ElementType)CopyTo(Document);
            copy.Name = name;
            return copy;
        }
    }
}
