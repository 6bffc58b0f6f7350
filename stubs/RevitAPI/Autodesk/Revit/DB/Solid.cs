// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Solid.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Тело заглушки - прямоугольный параллелепипед (габарит с преобразованием): грани, рёбра, объём и пересечения по нему
    public class Solid : GeometryObject
    {
        readonly BoundingBoxXYZ box;
        public Solid(BoundingBoxXYZ box) { this.box = box; }
        public BoundingBoxXYZ GetBoundingBox() => box;
        XYZ Size => box.Max - box.Min;
        public double Volume => Math.Max(0, Size.X) * Math.Max(0, Size.Y) * Math.Max(0, Size.Z);
        public XYZ ComputeCentroid() => box.Transform.OfPoint((box.Min + box.Max) / 2);

        XYZ Corner(int i) => box.Transform.OfPoint(new XYZ((i & 1) == 0 ? box.Min.X : box.Max.X, (i & 2) == 0 ? box.Min.Y : box.Max.Y, (i & 4) == 0 ? box.Min.Z : box.Max.Z));
        public FaceArray Faces
        {
            get
            {
                FaceArray faces = new FaceArray();
                if (Volume <= 0) return faces;
                XYZ[] axes = { box.Transform.BasisX, box.Transform.BasisY, box.Transform.BasisZ };
                for (int a = 0; a < 3; a++)
                {
                    int u = (a + 1) % 3, v = (a + 2) % 3;
                    faces.Append(new PlanarFace(-axes[a], Corner(0), axes[u], axes[v]) { Width = Size[u], Height = Size[v] });
                    faces.Append(new PlanarFace(axes[a], Corner(0) + axes[a] * Size[a], axes[u], axes[v]) { Width = Size[u], Height = Size[v] });
                }
                return faces;
            }
        }
        public EdgeArray Edges
        {
            get
            {
                EdgeArray edges = new EdgeArray();
                if (Volume <= 0) return edges;
                for (int i = 0; i < 8; i++)
                    for (int b = 1; b < 8; b <<= 1)
                        if ((i & b) == 0) edges.Append(new Edge(Line.CreateBound(Corner(i), Corner(i | b))));
                return edges;
            }
        }

        // Отрезки кривой внутри тела (отсечение прямой по параллелепипеду)
        public SolidCurveIntersection IntersectWithCurve(Curve curve, SolidCurveIntersectionOptions options)
        {
            List<Curve> inside = new List<Curve>();
            Transform inv = box.Transform.Inverse;
            foreach (Line seg in curve is Line l ? new List<Line> { l } : PairLines(curve.Tessellate()))
            {
                XYZ p0 = inv.OfPoint(seg.GetEndPoint(0)), p1 = inv.OfPoint(seg.GetEndPoint(1));
                double t0 = 0, t1 = 1;
                for (int a = 0; a < 3 && t0 <= t1; a++)
                {
                    double d = p1[a] - p0[a];
                    if (Math.Abs(d) < 1e-12) { if (p0[a] < box.Min[a] || p0[a] > box.Max[a]) t1 = -1; continue; }
                    double u = (box.Min[a] - p0[a]) / d, v = (box.Max[a] - p0[a]) / d;
                    t0 = Math.Max(t0, Math.Min(u, v)); t1 = Math.Min(t1, Math.Max(u, v));
                }
                XYZ a0 = seg.Evaluate(t0, true), a1 = seg.Evaluate(Math.Max(t0, t1), true);
                if (t1 > t0 && a0.DistanceTo(a1) > 0.00256026455729167) inside.Add(Line.CreateBound(a0, a1));
            }
            return new SolidCurveIntersection(inside);
        }
        static List<Line> PairLines(IList<XYZ> pts) => Enumerable.Range(0, pts.Count - 1).Where(i => pts[i].DistanceTo(pts[i + 1]) > 0.00256026455729167).Select(i => Line.CreateBound(pts[i], pts[i + 1])).ToList();
    }
}
