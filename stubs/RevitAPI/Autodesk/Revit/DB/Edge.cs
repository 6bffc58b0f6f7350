// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Edge.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Edge : GeometryObject
    {
        readonly Curve curve;
        public Edge(Curve curve) { this.curve = curve; }
        public Curve AsCurve() => curve;
        public double ApproximateLength => curve.Length;
        public Reference Reference { get; set; }
        public IList<XYZ> Tessellate() => curve.Tessellate();
        public XYZ Evaluate(double param) => curve.Evaluate(param, true);
        public Reference GetEndPointReference(int index) => Reference;
    }
}
