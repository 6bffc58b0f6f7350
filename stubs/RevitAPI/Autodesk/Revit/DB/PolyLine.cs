// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PolyLine.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class PolyLine : GeometryObject
    {
        readonly List<XYZ> points;
        PolyLine(IList<XYZ> points) { this.points = points.ToList(); }
        public int NumberOfCoordinates => points.Count;
        public XYZ GetCoordinate(int index) => points[index];
        public static PolyLine Create(IList<XYZ> coordinates) => new PolyLine(coordinates);
    }
}
