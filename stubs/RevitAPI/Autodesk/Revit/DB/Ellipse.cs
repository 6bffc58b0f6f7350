// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Ellipse.
namespace Autodesk.Revit.DB
{
    public class Ellipse : Curve
    {
        Ellipse() { }
        public XYZ Center { get; private set; }
        public double RadiusX { get; private set; }
        public double RadiusY { get; private set; }
        public XYZ XDirection { get; private set; }
        public XYZ YDirection { get; private set; }
        public override double Length => System.Math.PI * (3 * (RadiusX + RadiusY) - System.Math.Sqrt((3 * RadiusX + RadiusY) * (RadiusX + 3 * RadiusY))) * (end - start) / (2 * System.Math.PI);
        protected override XYZ PointAt(double parameter) => Center + XDirection * (RadiusX * System.Math.Cos(parameter)) + YDirection * (RadiusY * System.Math.Sin(parameter));
        public override IntersectionResult Project(XYZ point)
        {
            double best = start;
            for (int i = 0; i <= 360; i++) { double t = start + (end - start) * i / 360; if (PointAt(t).DistanceTo(point) < PointAt(best).DistanceTo(point)) best = t; }
            return new IntersectionResult(PointAt(best), best, PointAt(best).DistanceTo(point));
        }
        public override Curve CreateTransformed(Transform transform) =>
            new Ellipse { Center = transform.OfPoint(Center), RadiusX = RadiusX, RadiusY = RadiusY, XDirection = transform.OfVector(XDirection), YDirection = transform.OfVector(YDirection), start = start, end = end };
        public override Curve CreateReversed() => this;
    }
}
