// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurveElement.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveElement : Element
    {
        public CurveElement(Document document, Curve curve) : base(document)
        {
            Location = new LocationCurve(curve);
            Category = Category.GetCategory(document, BuiltInCategory.OST_Lines);
        }
        public Curve GeometryCurve { get => ((LocationCurve)Location).Curve; set => ((LocationCurve)Location).Curve = value; }
        public SketchPlane SketchPlane { get; set; }
        public Element LineStyle { get; set; }
        // Последовательность узлов - линия детали в категории элементов узлов
        public CurveElementType CurveElementType => this is ModelCurve ? CurveElementType.ModelCurve
            : this is DetailCurve ? (Category?.Id == new ElementId(BuiltInCategory.OST_DetailComponents) ? CurveElementType.RepeatingDetail : CurveElementType.DetailCurve) : CurveElementType.Invalid;
        // Имя и тип последовательности узлов - её типа; запись параметра типа меняет тип
        public override string Name { get => CurveElementType == CurveElementType.RepeatingDetail ? Document.GetElement(GetTypeId())?.Name ?? name : name; set => name = value; }
        internal override Parameter BuiltIn(BuiltInParameter id) =>
            CurveElementType == CurveElementType.RepeatingDetail
                && (id == BuiltInParameter.SYMBOL_ID_PARAM || id == BuiltInParameter.ELEM_FAMILY_AND_TYPE_PARAM || id == BuiltInParameter.LINE_ELEM_TYPE_PARAM)
            ? Tied(id, StorageType.ElementId, e => e.GetTypeId(), (e, v) => e.ChangeTypeId((ElementId)v))
            : CurveElementType == CurveElementType.RepeatingDetail && id == BuiltInParameter.REPEATING_DETAIL_NUMBER ? Tied(id, StorageType.Integer, e => ((CurveElement)e).Number()) : base.BuiltIn(id);
        // Число узлов последовательности - сколько шагов укладывается в её длину: шаг типа при фиксированном расстоянии (1), иначе ширина узла
        int Number()
        {
            Element type = Document.GetElement(GetTypeId());
            double step = type?.get_Parameter(BuiltInParameter.REPEATING_DETAIL_LAYOUT)?.AsInteger() == 1 ? type.get_Parameter(BuiltInParameter.REPEATING_DETAIL_SPACING).AsDouble()
                : Document.GetElement(type?.get_Parameter(BuiltInParameter.REPEATING_DETAIL_ELEMENT)?.AsElementId() ?? ElementId.InvalidElementId)?.BoundingBox is BoundingBoxXYZ b ? b.Max.X - b.Min.X : 0;
            return step > 0 ? (int)(GeometryCurve.Length / step + 1e-9) : 0;
        }
        public ICollection<ElementId> GetLineStyleIds() => Document.Elements.OfType<GraphicsStyle>().Where(g => g.GraphicsStyleCategory?.Parent?.Id == new ElementId(BuiltInCategory.OST_Lines)).Select(g => g.Id).ToList();
    }
}
