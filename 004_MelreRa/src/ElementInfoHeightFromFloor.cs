using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Элемент для высоты от пола: имя "Семейство: Тип" (у коммуникаций - тип), категория и признак коммуникации.
    /// Без типа или категории имя остаётся null и элемент в дерево не попадает
    /// </summary>
    public class ElementInfoHeightFromFloor
    {
        public Element el;
        public string name;
        public string nameCat;
        public bool mepCurve;

        public ElementInfoHeightFromFloor(Element el)
        {
            this.el = el;
            mepCurve = el is MEPCurve;
            nameCat = el.Category?.Name;
            ElementType type = el.Document.GetElement(el.GetTypeId()) as ElementType;
            if (type != null && nameCat != null)
                name = mepCurve ? type.Name : type.FamilyName + ": " + type.Name;
        }
    }
}
