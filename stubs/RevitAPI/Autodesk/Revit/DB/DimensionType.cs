// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DimensionType.
namespace Autodesk.Revit.DB
{
    public class DimensionType : ElementType
    {
        public DimensionType(Document document) : base(document) { }
        public DimensionStyleType StyleType { get; set; } = DimensionStyleType.Linear;
    }
}
