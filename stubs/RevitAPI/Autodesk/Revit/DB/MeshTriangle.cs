// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MeshTriangle.
namespace Autodesk.Revit.DB
{
    public class MeshTriangle
    {
        readonly XYZ[] vertices;
        internal MeshTriangle(XYZ a, XYZ b, XYZ c) { vertices = new[] { a, b, c }; }
        public XYZ get_Vertex(int idx) => vertices[idx];
    }
}
