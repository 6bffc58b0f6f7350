// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Lighting.LightShapeStyle (части лишь подключают это пространство имён).
namespace Autodesk.Revit.DB.Lighting
{
    public enum LightShapeStyle { Point, Line, Rectangle, Circle }
}
