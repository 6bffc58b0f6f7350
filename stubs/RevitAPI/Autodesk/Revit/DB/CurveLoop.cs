// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurveLoop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CurveLoop : IEnumerable<Curve>
    {
        readonly List<Curve> curves = new List<Curve>();
        public void Append(Curve curve) => curves.Add(curve);
        public bool IsOpen() => curves.Count == 0 || !curves.Last().GetEndPoint(1).IsAlmostEqualTo(curves[0].GetEndPoint(0), 1e-6);
        public bool IsRectangular(Plane plane) =>
            curves.Count == 4 && curves.All(c => c is Line) && Enumerable.Range(0, 4).All(i => System.Math.Abs(((Line)curves[i]).Direction.DotProduct(((Line)curves[(i + 1) % 4]).Direction)) < 1e-9);
        public static CurveLoop Create(IList<Curve> curves) { CurveLoop l = new CurveLoop(); foreach (Curve c in curves) l.Append(c); return l; }
        public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
