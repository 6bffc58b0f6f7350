// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IntersectionResult.
namespace Autodesk.Revit.DB
{
    public class IntersectionResult
    {
        public IntersectionResult() { }
        internal IntersectionResult(XYZ point, double parameter, double distance) { XYZPoint = point; Parameter = parameter; Distance = distance; }
        public XYZ XYZPoint { get; }
        public double Parameter { get; }
        public double Distance { get; }
        public UV UVPoint { get; set; }
    }
}
