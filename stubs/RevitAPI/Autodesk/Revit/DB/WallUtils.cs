// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WallUtils.
namespace Autodesk.Revit.DB
{
    public static class WallUtils
    {
        public static void AllowWallJoinAtEnd(Wall wall, int end) => wall.joinAtEnd[end] = true;
        public static void DisallowWallJoinAtEnd(Wall wall, int end) => wall.joinAtEnd[end] = false;
        public static bool IsWallJoinAllowedAtEnd(Wall wall, int end) => wall.joinAtEnd[end];
    }
}
