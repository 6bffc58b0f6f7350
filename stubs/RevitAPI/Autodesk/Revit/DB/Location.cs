// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Location.
namespace Autodesk.Revit.DB
{
    public abstract class Location
    {
        public abstract bool Move(XYZ translation);
        public abstract bool Rotate(Line axis, double angle);
    }
}
