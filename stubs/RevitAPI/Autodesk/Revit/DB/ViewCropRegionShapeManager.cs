// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewCropRegionShapeManager.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewCropRegionShapeManager
    {
        readonly View view;
        CurveLoop shape;
        internal ViewCropRegionShapeManager(View view) { this.view = view; }
        // Контур подрезки; рамка вида - его габарит
        public void SetCropShape(CurveLoop boundary)
        {
            shape = boundary;
            List<XYZ> pts = boundary.SelectMany(c => c.Tessellate()).ToList();
            Outline o = new Outline(pts[0], pts[0]);
            foreach (XYZ p in pts) o.AddPoint(p);
            view.CropBox = new BoundingBoxXYZ(new XYZ(o.MinimumPoint.X, o.MinimumPoint.Y, view.CropBox.Min.Z), new XYZ(o.MaximumPoint.X, o.MaximumPoint.Y, view.CropBox.Max.Z));
        }
    }
}
