// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Arc.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Arc : Curve
    {
        // Параметр дуги - угол от XDirection в плоскости (XDirection, YDirection)
        Arc(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis)
        {
            Center = center; Radius = radius; start = startAngle; end = endAngle;
            XDirection = xAxis.Normalize(); YDirection = yAxis.Normalize(); Normal = XDirection.CrossProduct(YDirection).Normalize();
        }
        public XYZ Center { get; }
        public double Radius { get; }
        public XYZ Normal { get; }
        public XYZ XDirection { get; }
        public XYZ YDirection { get; }
        public override double Length => Radius * (end - start);

        public static Arc Create(XYZ center, double radius, double startAngle, double endAngle, XYZ xAxis, XYZ yAxis) => new Arc(center, radius, startAngle, endAngle, xAxis, yAxis);
        public static Arc Create(Plane plane, double radius, double startAngle, double endAngle) => new Arc(plane.Origin, radius, startAngle, endAngle, plane.XVec, plane.YVec);

        // Дуга через три точки: концы и точка на дуге
        public static Arc Create(XYZ end0, XYZ end1, XYZ pointOnArc)
        {
            XYZ a = end0 - pointOnArc, b = end1 - pointOnArc, n = a.CrossProduct(b);
            if (n.GetLength() < 1e-9) throw new Autodesk.Revit.Exceptions.ArgumentException("The points are collinear.");
            XYZ center = pointOnArc + (b * a.DotProduct(a) - a * b.DotProduct(b)).CrossProduct(n) / (2 * n.DotProduct(n));
            XYZ x = (end0 - center).Normalize(), normal = n.Normalize();
            if (x.AngleOnPlaneTo(pointOnArc - center, normal) > x.AngleOnPlaneTo(end1 - center, normal)) normal = -normal;
            Arc arc = new Arc(center, center.DistanceTo(end0), 0, 0, x, normal.CrossProduct(x));
            arc.end = arc.AngleOf(end1);
            return arc;
        }

        double AngleOf(XYZ point) => XDirection.AngleOnPlaneTo(point - Center, Normal);

        protected override XYZ PointAt(double parameter) => Center + XDirection * (Radius * Math.Cos(parameter)) + YDirection * (Radius * Math.Sin(parameter));

        public override IntersectionResult Project(XYZ point)
        {
            double t = AngleOf(point);
            if (t > end) t = PointAt(start).DistanceTo(point) < PointAt(end).DistanceTo(point) ? start : end;
            XYZ p = PointAt(t);
            return new IntersectionResult(p, t, p.DistanceTo(point));
        }

        // Точка, касательная и вторая производная в точке дуги
        public Transform ComputeDerivatives(double parameter, bool normalized)
        {
            double t = normalized ? start + (end - start) * parameter : parameter;
            Transform d = Transform.Identity;
            d.Origin = PointAt(t);
            d.BasisX = XDirection * (-Radius * Math.Sin(t)) + YDirection * (Radius * Math.Cos(t));
            d.BasisY = XDirection * (-Radius * Math.Cos(t)) + YDirection * (-Radius * Math.Sin(t));
            d.BasisZ = XYZ.Zero;
            return d;
        }

        public override IList<XYZ> Tessellate()
        {
            int n = Math.Max(2, (int)Math.Ceiling((end - start) / (Math.PI / 36)));
            List<XYZ> pts = new List<XYZ>();
            for (int i = 0; i <= n; i++) pts.Add(PointAt(start + (end - start) * i / n));
            return pts;
        }

        public override Curve CreateTransformed(Transform transform) =>
            new Arc(transform.OfPoint(Center), Radius * transform.Scale, start, end, transform.OfVector(XDirection), transform.OfVector(YDirection));
        public override Curve CreateReversed() => Create(GetEndPoint(1), GetEndPoint(0), Evaluate(0.5, true));
    }
}
