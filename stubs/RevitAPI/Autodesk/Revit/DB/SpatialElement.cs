// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SpatialElement.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class SpatialElement : Element
    {
        public SpatialElement(Document document) : base(document) { }
        public string Number { get; set; } = "";
        public double Area { get; set; }
        public Level Level => Document.GetElement(LevelId) as Level;
        public IList<IList<BoundarySegment>> Boundary { get; set; } = new List<IList<BoundarySegment>>();
        internal bool Contains(XYZ p)
        {
            if (Boundary.Count > 0)
            {
                List<XYZ> poly = Boundary[0].Select(b => b.GetCurve().GetEndPoint(0)).ToList();
                bool inside = false;
                for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                    if ((poly[i].Y > p.Y) != (poly[j].Y > p.Y) && p.X < (poly[j].X - poly[i].X) * (p.Y - poly[i].Y) / (poly[j].Y - poly[i].Y) + poly[i].X) inside = !inside;
                BoundingBoxXYZ b = get_BoundingBox(null);
                return inside && (b == null || p.Z >= b.Min.Z - 1e-9 && p.Z <= b.Max.Z + 1e-9);
            }
            return get_BoundingBox(null) is BoundingBoxXYZ box && box.ToOutline().Contains(p, 1e-9);
        }
        public IList<IList<BoundarySegment>> GetBoundarySegments(SpatialElementBoundaryOptions options) => Boundary;
    }
}
