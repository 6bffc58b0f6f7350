// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BooleanOperationsUtils.
using System;

namespace Autodesk.Revit.DB
{
    // Булевы операции над телами заглушки - над их габаритами в координатах модели
    public static class BooleanOperationsUtils
    {
        public static Solid ExecuteBooleanOperation(Solid solid0, Solid solid1, BooleanOperationsType booleanType)
        {
            Outline a = solid0.GetBoundingBox().ToOutline(), b = solid1.GetBoundingBox().ToOutline();
            if (booleanType == BooleanOperationsType.Difference) return SolidUtils.Clone(solid0);
            XYZ min = booleanType == BooleanOperationsType.Union
                ? new XYZ(Math.Min(a.MinimumPoint.X, b.MinimumPoint.X), Math.Min(a.MinimumPoint.Y, b.MinimumPoint.Y), Math.Min(a.MinimumPoint.Z, b.MinimumPoint.Z))
                : new XYZ(Math.Max(a.MinimumPoint.X, b.MinimumPoint.X), Math.Max(a.MinimumPoint.Y, b.MinimumPoint.Y), Math.Max(a.MinimumPoint.Z, b.MinimumPoint.Z));
            XYZ max = booleanType == BooleanOperationsType.Union
                ? new XYZ(Math.Max(a.MaximumPoint.X, b.MaximumPoint.X), Math.Max(a.MaximumPoint.Y, b.MaximumPoint.Y), Math.Max(a.MaximumPoint.Z, b.MaximumPoint.Z))
                : new XYZ(Math.Min(a.MaximumPoint.X, b.MaximumPoint.X), Math.Min(a.MaximumPoint.Y, b.MaximumPoint.Y), Math.Min(a.MaximumPoint.Z, b.MaximumPoint.Z));
            return new Solid(new BoundingBoxXYZ(min, max));
        }
    }
}
