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
        public CurveElementType CurveElementType => this is ModelCurve ? CurveElementType.ModelCurve : this is DetailCurve ? CurveElementType.DetailCurve : CurveElementType.Invalid;
        public ICollection<ElementId> GetLineStyleIds() => Document.Elements.OfType<GraphicsStyle>().Where(g => g.GraphicsStyleCategory?.Parent?.Id == new ElementId(BuiltInCategory.OST_Lines)).Select(g => g.Id).ToList();
    }
}
