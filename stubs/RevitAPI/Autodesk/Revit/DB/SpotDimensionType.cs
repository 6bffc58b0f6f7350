// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SpotDimensionType.
namespace Autodesk.Revit.DB
{
    public class SpotDimensionType : DimensionType
    {
        public SpotDimensionType(Document document) : base(document) { }
    }
}
