// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SolidCurveIntersection.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class SolidCurveIntersection
    {
        readonly List<Curve> segments;
        internal SolidCurveIntersection(List<Curve> segments) { this.segments = segments; }
        public int SegmentCount => segments.Count;
        public Curve GetCurveSegment(int index) => segments[index];
    }
}
