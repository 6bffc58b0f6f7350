// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SolidOptions.
namespace Autodesk.Revit.DB
{
    public class SolidOptions
    {
        public SolidOptions(ElementId materialId, ElementId graphicsStyleId) { MaterialId = materialId; GraphicsStyleId = graphicsStyleId; }
        public ElementId MaterialId { get; set; }
        public ElementId GraphicsStyleId { get; set; }
    }
}
