// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LocationPoint.
namespace Autodesk.Revit.DB
{
    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point, double rotation = 0) { Point = point; Rotation = rotation; }
        public XYZ Point { get; set; }
        public double Rotation { get; internal set; }
        public override bool Move(XYZ translation) { Point += translation; return true; }
        public override bool Rotate(Line axis, double angle)
        {
            Point = Transform.CreateRotationAtPoint(axis.Direction, angle, axis.Origin).OfPoint(Point);
            Rotation += angle * axis.Direction.Z;
            return true;
        }
    }
}
