// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurveIntersectResult.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CurveIntersectResult
    {
        readonly IList<CurveOverlapPoint> points;
        internal CurveIntersectResult(SetComparisonResult result, IList<CurveOverlapPoint> points) { Result = result; this.points = points; }
        public SetComparisonResult Result { get; }
        public IList<CurveOverlapPoint> GetOverlaps() => points;
    }
}
