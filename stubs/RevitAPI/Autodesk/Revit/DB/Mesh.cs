// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mesh.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class Mesh : GeometryObject
    {
        public Mesh(IList<XYZ> vertices) { Vertices = vertices; }
        public IList<XYZ> Vertices { get; }
        public int NumTriangles => Vertices.Count / 3;
        public MeshTriangle get_Triangle(int idx) => new MeshTriangle(Vertices[3 * idx], Vertices[3 * idx + 1], Vertices[3 * idx + 2]);
    }
}
