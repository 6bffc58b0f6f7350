// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Line.
using System;

namespace Autodesk.Revit.DB
{
    public class Line : Curve
    {
        // Параметр линии - расстояние от Origin вдоль Direction
        Line(XYZ origin, XYZ direction, double start, double end, bool bound)
        {
            Origin = origin; Direction = direction.Normalize(); this.start = start; this.end = end; IsBound = bound;
        }
        public XYZ Origin { get; }
        public XYZ Direction { get; }
        public override double Length => IsBound ? end - start : double.PositiveInfinity;

        public static Line CreateBound(XYZ endpoint1, XYZ endpoint2)
        {
            double length = endpoint1.DistanceTo(endpoint2);
            if (length < 0.00256026455729167) throw new Autodesk.Revit.Exceptions.ArgumentsInconsistentException("Curve length is too small for Revit's tolerance.");
            return new Line(endpoint1, (endpoint2 - endpoint1) / length, 0, length, true);
        }
        public static Line CreateUnbound(XYZ origin, XYZ direction) => new Line(origin, direction, 0, 0, false);

        protected override XYZ PointAt(double parameter) => Origin + Direction * parameter;

        public override IntersectionResult Project(XYZ point)
        {
            double t = (point - Origin).DotProduct(Direction);
            if (IsBound) t = Math.Max(start, Math.Min(end, t));
            XYZ p = PointAt(t);
            return new IntersectionResult(p, t, p.DistanceTo(point));
        }

        public override Curve CreateTransformed(Transform transform) =>
            IsBound ? CreateBound(transform.OfPoint(GetEndPoint(0)), transform.OfPoint(GetEndPoint(1)))
            : CreateUnbound(transform.OfPoint(Origin), transform.OfVector(Direction));
        public override Curve CreateReversed() => IsBound ? CreateBound(GetEndPoint(1), GetEndPoint(0)) : CreateUnbound(Origin, -Direction);

        // Пересечение двух прямых/отрезков в пространстве; point - точка пересечения, если она одна
        internal static SetComparisonResult IntersectLines(Line a, Line b, out XYZ point)
        {
            const double tol = 1e-6;
            point = null;
            XYZ w = a.Origin - b.Origin;
            XYZ n = a.Direction.CrossProduct(b.Direction);
            if (n.GetLength() < 1e-9)
            {
                if (w.CrossProduct(a.Direction).GetLength() > tol) return SetComparisonResult.Disjoint;
                if (!a.IsBound || !b.IsBound) return !a.IsBound && !b.IsBound ? SetComparisonResult.Equal : a.IsBound ? SetComparisonResult.Subset : SetComparisonResult.Superset;
                double b0 = (b.GetEndPoint(0) - a.Origin).DotProduct(a.Direction), b1 = (b.GetEndPoint(1) - a.Origin).DotProduct(a.Direction);
                double lo = Math.Min(b0, b1), hi = Math.Max(b0, b1);
                if (hi < a.start - tol || lo > a.end + tol) return SetComparisonResult.Disjoint;
                if (Math.Abs(lo - a.start) < tol && Math.Abs(hi - a.end) < tol) return SetComparisonResult.Equal;
                if (lo >= a.start - tol && hi <= a.end + tol) return SetComparisonResult.Superset;
                if (lo <= a.start + tol && hi >= a.end - tol) return SetComparisonResult.Subset;
                if (Math.Abs(hi - a.start) < tol) point = a.GetEndPoint(0);
                if (Math.Abs(lo - a.end) < tol) point = a.GetEndPoint(1);
                return SetComparisonResult.Overlap;
            }
            // Ближайшие точки двух прямых
            double dd = a.Direction.DotProduct(b.Direction), d1 = a.Direction.DotProduct(w), d2 = b.Direction.DotProduct(w);
            double denom = 1 - dd * dd;
            double ta = (dd * d2 - d1) / denom, tb = (d2 - dd * d1) / denom;
            XYZ pa = a.PointAt(ta), pb = b.PointAt(tb);
            if (pa.DistanceTo(pb) > tol || !a.IsInside(ta) || !b.IsInside(tb)) return SetComparisonResult.Disjoint;
            point = pa;
            return SetComparisonResult.Overlap;
        }
    }
}
