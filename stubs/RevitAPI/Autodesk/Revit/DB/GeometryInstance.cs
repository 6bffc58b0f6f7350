// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GeometryInstance.
namespace Autodesk.Revit.DB
{
    public class GeometryInstance : GeometryObject
    {
        readonly GeometryElement symbolGeometry;
        public GeometryInstance(GeometryElement symbolGeometry, Transform transform) { this.symbolGeometry = symbolGeometry; Transform = transform; }
        public Transform Transform { get; }
        public GeometryElement GetSymbolGeometry() => symbolGeometry;
        public GeometryElement GetInstanceGeometry() => symbolGeometry.GetTransformed(Transform);
    }
}
