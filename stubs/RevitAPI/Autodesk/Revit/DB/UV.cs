// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.UV.
using System;

namespace Autodesk.Revit.DB
{
    public class UV
    {
        public UV() { }
        public UV(double u, double v) { U = u; V = v; }
        public double U { get; }
        public double V { get; }
        public static UV Zero => new UV(0, 0);
        public static UV BasisU => new UV(1, 0);
        public static UV BasisV => new UV(0, 1);
        public UV Add(UV source) => new UV(U + source.U, V + source.V);
        public UV Subtract(UV source) => new UV(U - source.U, V - source.V);
        public UV Multiply(double value) => new UV(U * value, V * value);
        public double DotProduct(UV source) => U * source.U + V * source.V;
        public double GetLength() => Math.Sqrt(DotProduct(this));
        public double DistanceTo(UV source) => Subtract(source).GetLength();
        public UV Normalize() { double l = GetLength(); return l < 1e-12 ? Zero : Multiply(1 / l); }
        public bool IsAlmostEqualTo(UV source) => DistanceTo(source) <= 1e-9;
        public static UV operator +(UV left, UV right) => left.Add(right);
        public static UV operator -(UV left, UV right) => left.Subtract(right);
        public static UV operator *(UV left, double value) => left.Multiply(value);
        public override string ToString() => "(" + U.ToString("0.000000000") + ", " + V.ToString("0.000000000") + ")";
    }
}
