// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CylindricalFace.
namespace Autodesk.Revit.DB
{
    public class CylindricalFace : Face
    {
        public CylindricalFace(XYZ origin, XYZ axis, double radius) { Origin = origin; Axis = axis.Normalize(); Radius = radius; }
        public XYZ Origin { get; }
        public XYZ Axis { get; }
        public double Radius { get; }
        public override double Area => 0;
        public override XYZ ComputeNormal(UV point) => (Evaluate(point) - Origin - Axis * (Evaluate(point) - Origin).DotProduct(Axis)).Normalize();
        public override XYZ Evaluate(UV params_)
        {
            XYZ x = (System.Math.Abs(Axis.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(Axis).Normalize(), y = Axis.CrossProduct(x);
            return Origin + x * (Radius * System.Math.Cos(params_.U)) + y * (Radius * System.Math.Sin(params_.U)) + Axis * params_.V;
        }
        public override IntersectionResult Project(XYZ point)
        {
            XYZ d = point - Origin, along = Axis * d.DotProduct(Axis), radial = (d - along).Normalize();
            XYZ p = Origin + along + radial * Radius;
            return new IntersectionResult(p, 0, p.DistanceTo(point));
        }
    }
}
