// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ReferenceIntersector.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    // Луч против габаритов элементов 3D-вида; точка попадания - вход луча в габарит
    public class ReferenceIntersector
    {
        readonly ElementFilter filter;
        readonly View3D view;
        public ReferenceIntersector(View3D view3d) { view = view3d; }
        public ReferenceIntersector(ElementFilter filter, FindReferenceTarget targetType, View3D view3d) { this.filter = filter; TargetType = targetType; view = view3d; }
        public FindReferenceTarget TargetType { get; set; } = FindReferenceTarget.Element;
        public bool FindReferencesInRevitLinks { get; set; }

        public IList<ReferenceWithContext> Find(XYZ origin, XYZ direction)
        {
            XYZ d = direction.Normalize();
            List<ReferenceWithContext> hits = new List<ReferenceWithContext>();
            foreach (Element e in new FilteredElementCollector(view.Document, view.Id).Where(e => filter == null || filter.PassesFilter(e)))
            {
                if (!(e.get_BoundingBox(null) is BoundingBoxXYZ b)) continue;
                Outline o = b.ToOutline();
                double t0 = 0, t1 = double.MaxValue;
                for (int a = 0; a < 3 && t0 <= t1; a++)
                {
                    if (Math.Abs(d[a]) < 1e-12) { if (origin[a] < o.MinimumPoint[a] || origin[a] > o.MaximumPoint[a]) t1 = -1; continue; }
                    double u = (o.MinimumPoint[a] - origin[a]) / d[a], v = (o.MaximumPoint[a] - origin[a]) / d[a];
                    t0 = Math.Max(t0, Math.Min(u, v)); t1 = Math.Min(t1, Math.Max(u, v));
                }
                if (t0 <= t1) hits.Add(new ReferenceWithContext(new Reference(e) { GlobalPoint = origin + d * t0 }, t0));
            }
            return hits.OrderBy(h => h.Proximity).ToList();
        }
        public ReferenceWithContext FindNearest(XYZ origin, XYZ direction) => Find(origin, direction).FirstOrDefault();
    }
}
