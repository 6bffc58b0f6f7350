// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BoundingBoxXYZ.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class BoundingBoxXYZ
    {
        public BoundingBoxXYZ() { }
        public BoundingBoxXYZ(XYZ min, XYZ max) { Min = min; Max = max; }
        public XYZ Min { get; set; } = XYZ.Zero;
        public XYZ Max { get; set; } = XYZ.Zero;
        public Transform Transform { get; set; } = Transform.Identity;
        public bool Enabled { get; set; } = true;

        // Границы в координатах модели (с учётом Transform)
        internal Outline ToOutline()
        {
            XYZ[] pts = Enumerable.Range(0, 8).Select(i => Transform.OfPoint(new XYZ((i & 1) == 0 ? Min.X : Max.X, (i & 2) == 0 ? Min.Y : Max.Y, (i & 4) == 0 ? Min.Z : Max.Z))).ToArray();
            Outline o = new Outline(pts[0], pts[0]);
            foreach (XYZ p in pts) o.AddPoint(p);
            return o;
        }
    }
}
