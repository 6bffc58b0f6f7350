// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Plane.
namespace Autodesk.Revit.DB
{
    public class Plane : Surface
    {
        Plane(XYZ origin, XYZ xVec, XYZ yVec) { Origin = origin; XVec = xVec.Normalize(); YVec = yVec.Normalize(); Normal = XVec.CrossProduct(YVec).Normalize(); }
        public XYZ Origin { get; }
        public XYZ Normal { get; }
        public XYZ XVec { get; }
        public XYZ YVec { get; }

        public static Plane CreateByThreePoints(XYZ point1, XYZ point2, XYZ point3) =>
            CreateByNormalAndOrigin((point2 - point1).CrossProduct(point3 - point1), point1);
        public static Plane CreateByNormalAndOrigin(XYZ normal, XYZ origin)
        {
            XYZ n = normal.Normalize();
            XYZ x = (System.Math.Abs(n.Z) < 0.9 ? XYZ.BasisZ : XYZ.BasisX).CrossProduct(n).Normalize();
            return new Plane(origin, x, n.CrossProduct(x));
        }

        // Проекция точки: координаты в плоскости и расстояние со знаком
        public void Project(XYZ point, out UV uv, out double distance)
        {
            XYZ d = point - Origin;
            uv = new UV(d.DotProduct(XVec), d.DotProduct(YVec));
            distance = d.DotProduct(Normal);
        }
    }
}
