using Autodesk.Revit.DB;

namespace LannoVo
{
    /// <summary>
    /// Геометрия точек и плоскостей
    /// </summary>
    public static class GeometryHelpers
    {
        /// <summary>
        /// Ортогональная проекция точки на плоскость
        /// </summary>
        public static XYZ ProjectOnto(Plane plane, XYZ p)
        {
            double d = plane.Normal.DotProduct(p - plane.Origin);
            return p - d * plane.Normal;
        }
    }
}
