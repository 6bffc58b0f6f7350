// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GeometryCreationUtilities.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Тела заглушки - габарит профиля, вытянутого на расстояние (или габарит сечений лофта)
    public static class GeometryCreationUtilities
    {
        static Solid Box(IEnumerable<XYZ> points)
        {
            List<XYZ> pts = points.ToList();
            Outline o = new Outline(pts[0], pts[0]);
            foreach (XYZ p in pts) o.AddPoint(p);
            return new Solid(new BoundingBoxXYZ(o.MinimumPoint, o.MaximumPoint));
        }
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist)
        {
            List<XYZ> pts = profileLoops.SelectMany(l => l).SelectMany(c => c.Tessellate()).ToList();
            return Box(pts.Concat(pts.Select(p => p + extrusionDir.Normalize() * extrusionDist)));
        }
        public static Solid CreateExtrusionGeometry(IList<CurveLoop> profileLoops, XYZ extrusionDir, double extrusionDist, SolidOptions options) =>
            CreateExtrusionGeometry(profileLoops, extrusionDir, extrusionDist);
        public static Solid CreateLoftGeometry(IList<CurveLoop> profileLoops, SolidOptions solidOptions) => Box(profileLoops.SelectMany(l => l).SelectMany(c => c.Tessellate()));
    }
}
