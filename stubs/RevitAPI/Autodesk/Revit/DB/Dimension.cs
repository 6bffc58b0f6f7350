// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Dimension.
namespace Autodesk.Revit.DB
{
    public class Dimension : Element
    {
        public Dimension(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Dimensions); }
        public Dimension(Document document, Line line, ReferenceArray references) : this(document) { Curve = line; References = references; }
        public Curve Curve { get; }
        public ReferenceArray References { get; } = new ReferenceArray();
        public XYZ Origin => Curve is Line l && l.IsBound ? l.Evaluate(0.5, true) : (Curve as Line)?.Origin ?? XYZ.Zero;
        // Значение размера - расстояние между точками ссылок вдоль линии размера
        public double? Value
        {
            get
            {
                if (!(Curve is Line l) || References.Size < 2) return null;
                System.Func<Reference, double> at = r => (r.GlobalPoint ?? (Document.GetElement(r.ElementId)?.Location as LocationPoint)?.Point ?? l.Origin).Subtract(l.Origin).DotProduct(l.Direction);
                return System.Math.Abs(at(References.get_Item(References.Size - 1)) - at(References.get_Item(0)));
            }
        }
        public string ValueString => Value.HasValue ? System.Math.Round(UnitUtils.ConvertFromInternalUnits(Value.Value, UnitTypeId.Millimeters)).ToString() : "";
        public string ValueOverride { get; set; } = "";
    }
}
