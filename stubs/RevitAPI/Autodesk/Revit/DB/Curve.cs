// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Curve.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public abstract class Curve : GeometryObject
    {
        protected double start, end;
        public bool IsBound { get; protected set; } = true;
        public Reference Reference { get; set; }

        public abstract double Length { get; }
        public double ApproximateLength => Length;
        public XYZ GetEndPoint(int index)
        {
            if (!IsBound) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The curve is unbound.");
            return Evaluate(index == 0 ? start : end, false);
        }
        public Reference GetEndPointReference(int index) => Reference;

        // Точка на кривой: normalized - доля от начала к концу, иначе параметр кривой
        public XYZ Evaluate(double parameter, bool normalized) => PointAt(normalized ? start + (end - start) * parameter : parameter);
        protected abstract XYZ PointAt(double parameter);
        public bool IsInside(double parameter) => !IsBound || parameter >= start - 1e-9 && parameter <= end + 1e-9;

        // Ближайшая точка кривой
        public abstract IntersectionResult Project(XYZ point);
        public double Distance(XYZ point) => Project(point).Distance;

        public virtual IList<XYZ> Tessellate() => new List<XYZ> { GetEndPoint(0), GetEndPoint(1) };
        public abstract Curve CreateTransformed(Transform transform);
        public abstract Curve CreateReversed();
        // Смещение в сторону Tangent x referenceVector (для отрезков и дуг)
        public Curve CreateOffset(double offsetDist, XYZ referenceVector)
        {
            if (this is Line l) return CreateTransformed(Transform.CreateTranslation(l.Direction.CrossProduct(referenceVector).Normalize() * offsetDist));
            Arc a = (Arc)this;
            double r = a.Radius + (a.Normal.DotProduct(referenceVector) > 0 ? offsetDist : -offsetDist);
            return Arc.Create(a.Center, r, start, end, a.XDirection, a.YDirection);
        }
        public Curve Clone() => (Curve)MemberwiseClone();

        public SetComparisonResult Intersect(Curve curve) => Intersect(curve, out IntersectionResultArray _);
        public CurveIntersectResult Intersect(Curve curve, CurveIntersectResultOption resultOption)
        {
            SetComparisonResult r = Intersect(curve, out IntersectionResultArray arr);
            List<CurveOverlapPoint> pts = new List<CurveOverlapPoint>();
            if (arr != null) foreach (IntersectionResult x in arr) pts.Add(new CurveOverlapPoint(x.XYZPoint, Project(x.XYZPoint).Parameter, curve.Project(x.XYZPoint).Parameter));
            return new CurveIntersectResult(r == SetComparisonResult.Overlap && pts.Count == 0 ? SetComparisonResult.Overlap : r, pts);
        }

        // Пересечение кривых: отрезки - точно, дуги - по ломаной Tessellate
        public SetComparisonResult Intersect(Curve curve, out IntersectionResultArray resultArray)
        {
            resultArray = new IntersectionResultArray();
            if (this is Line a && curve is Line b)
            {
                SetComparisonResult r = Line.IntersectLines(a, b, out XYZ p);
                if (p != null) resultArray.Append(new IntersectionResult(p, a.Project(p).Parameter, 0) { UVPoint = new UV(a.Project(p).Parameter, b.Project(p).Parameter) });
                if (r != SetComparisonResult.Disjoint && p == null) resultArray = null;
                return r;
            }
            IList<XYZ> pa = Tessellate(), pb = curve.Tessellate();
            for (int i = 0; i + 1 < pa.Count; i++)
                for (int j = 0; j + 1 < pb.Count; j++)
                    if (Line.IntersectLines(Line.CreateBound(pa[i], pa[i + 1]), Line.CreateBound(pb[j], pb[j + 1]), out XYZ p) != SetComparisonResult.Disjoint && p != null
                        && !resultArray.Cast<IntersectionResult>().Any(x => x.XYZPoint.IsAlmostEqualTo(p, 1e-6)))
                        resultArray.Append(new IntersectionResult(p, Project(p).Parameter, 0));
            if (resultArray.Size == 0) { resultArray = null; return SetComparisonResult.Disjoint; }
            return SetComparisonResult.Overlap;
        }
    }
}
