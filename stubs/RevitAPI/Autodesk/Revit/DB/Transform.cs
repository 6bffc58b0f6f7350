// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Transform.
using System;

namespace Autodesk.Revit.DB
{
    public class Transform
    {
        public Transform(Transform source) { Origin = source.Origin; BasisX = source.BasisX; BasisY = source.BasisY; BasisZ = source.BasisZ; }
        Transform(XYZ origin, XYZ x, XYZ y, XYZ z) { Origin = origin; BasisX = x; BasisY = y; BasisZ = z; }

        public XYZ Origin { get; set; }
        public XYZ BasisX { get; set; }
        public XYZ BasisY { get; set; }
        public XYZ BasisZ { get; set; }
        public static Transform Identity => new Transform(XYZ.Zero, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);
        public bool IsIdentity => IsTranslation && Origin.IsZeroLength();
        public bool IsTranslation => BasisX.IsAlmostEqualTo(XYZ.BasisX) && BasisY.IsAlmostEqualTo(XYZ.BasisY) && BasisZ.IsAlmostEqualTo(XYZ.BasisZ);
        public double Determinant => BasisX.TripleProduct(BasisY, BasisZ);
        public double Scale => BasisX.GetLength();

        public static Transform CreateTranslation(XYZ vector) => new Transform(vector, XYZ.BasisX, XYZ.BasisY, XYZ.BasisZ);
        public static Transform CreateRotation(XYZ axis, double angle) => CreateRotationAtPoint(axis, angle, XYZ.Zero);
        // Поворот вокруг оси через точку (формула Родрига)
        public static Transform CreateRotationAtPoint(XYZ axis, double angle, XYZ origin)
        {
            XYZ k = axis.Normalize();
            Func<XYZ, XYZ> rot = v => v * Math.Cos(angle) + k.CrossProduct(v) * Math.Sin(angle) + k * (k.DotProduct(v) * (1 - Math.Cos(angle)));
            return new Transform(origin - rot(origin), rot(XYZ.BasisX), rot(XYZ.BasisY), rot(XYZ.BasisZ));
        }

        public XYZ OfPoint(XYZ point) => Origin + OfVector(point);
        public XYZ OfVector(XYZ vec) => BasisX * vec.X + BasisY * vec.Y + BasisZ * vec.Z;
        public Transform Multiply(Transform right) => new Transform(OfPoint(right.Origin), OfVector(right.BasisX), OfVector(right.BasisY), OfVector(right.BasisZ));
        public static Transform operator *(Transform left, Transform right) => left.Multiply(right);

        // Обратное преобразование: обратная матрица 3x3 через векторные произведения
        public Transform Inverse
        {
            get
            {
                double det = Determinant;
                XYZ r0 = BasisY.CrossProduct(BasisZ) / det, r1 = BasisZ.CrossProduct(BasisX) / det, r2 = BasisX.CrossProduct(BasisY) / det;
                XYZ x = new XYZ(r0.X, r1.X, r2.X), y = new XYZ(r0.Y, r1.Y, r2.Y), z = new XYZ(r0.Z, r1.Z, r2.Z);
                Transform inv = new Transform(XYZ.Zero, x, y, z);
                inv.Origin = -inv.OfVector(Origin);
                return inv;
            }
        }
    }
}
