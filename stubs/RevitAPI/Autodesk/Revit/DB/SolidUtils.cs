// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SolidUtils.
namespace Autodesk.Revit.DB
{
    public static class SolidUtils
    {
        public static Solid CreateTransformed(Solid solid, Transform transform)
        {
            BoundingBoxXYZ b = solid.GetBoundingBox();
            return new Solid(new BoundingBoxXYZ { Min = b.Min, Max = b.Max, Transform = transform.Multiply(b.Transform) });
        }
        public static Solid Clone(Solid solid) => CreateTransformed(solid, Transform.Identity);
    }
}
