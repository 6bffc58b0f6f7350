// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GeometryObject.
namespace Autodesk.Revit.DB
{
    public abstract class GeometryObject
    {
        public ElementId GraphicsStyleId { get; set; } = ElementId.InvalidElementId;
        public Visibility Visibility { get; set; } = Visibility.Visible;
    }
}
