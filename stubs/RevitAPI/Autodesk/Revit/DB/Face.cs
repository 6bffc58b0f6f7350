// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Face.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public abstract class Face : GeometryObject
    {
        public Reference Reference { get; set; }
        public abstract double Area { get; }
        public abstract XYZ ComputeNormal(UV point);
        public abstract XYZ Evaluate(UV params_);
        public abstract IntersectionResult Project(XYZ point);
        public Mesh Triangulate() => Triangulate(0);
        public virtual Mesh Triangulate(double levelOfDetail) => new Mesh(new List<XYZ>());
    }
}
