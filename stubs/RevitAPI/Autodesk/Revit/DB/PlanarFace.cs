// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PlanarFace.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class PlanarFace : Face
    {
        public PlanarFace(XYZ faceNormal, XYZ origin, XYZ xVector, XYZ yVector) { FaceNormal = faceNormal.Normalize(); Origin = origin; XVector = xVector.Normalize(); YVector = yVector.Normalize(); }
        public XYZ FaceNormal { get; }
        public XYZ Origin { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        // Прямоугольная грань: стороны вдоль XVector и YVector (0 - неограниченная плоскость)
        public double Width { get; set; }
        public double Height { get; set; }
        public override double Area => Width * Height;
        public override XYZ ComputeNormal(UV point) => FaceNormal;
        public override Mesh Triangulate(double levelOfDetail)
        {
            XYZ a = Origin, b = Evaluate(new UV(Width, 0)), c = Evaluate(new UV(Width, Height)), d = Evaluate(new UV(0, Height));
            return new Mesh(new List<XYZ> { a, b, c, a, c, d });
        }
        public override XYZ Evaluate(UV params_) => Origin + XVector * params_.U + YVector * params_.V;
        public override IntersectionResult Project(XYZ point)
        {
            XYZ d = point - Origin;
            XYZ p = point - FaceNormal * d.DotProduct(FaceNormal);
            return new IntersectionResult(p, 0, Math.Abs(d.DotProduct(FaceNormal))) { UVPoint = new UV(d.DotProduct(XVector), d.DotProduct(YVector)) };
        }
    }
}
