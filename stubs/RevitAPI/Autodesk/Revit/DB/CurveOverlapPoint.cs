// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurveOverlapPoint.
namespace Autodesk.Revit.DB
{
    public class CurveOverlapPoint
    {
        internal CurveOverlapPoint(XYZ point, double firstParameter, double secondParameter) { Point = point; FirstParameter = firstParameter; SecondParameter = secondParameter; }
        public XYZ Point { get; }
        public double FirstParameter { get; }
        public double SecondParameter { get; }
    }
}
