// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Point.
namespace Autodesk.Revit.DB
{
    public class Point : GeometryObject
    {
        Point(XYZ coord) { Coord = coord; }
        public XYZ Coord { get; }
        public static Point Create(XYZ coord) => new Point(coord);
    }
}
