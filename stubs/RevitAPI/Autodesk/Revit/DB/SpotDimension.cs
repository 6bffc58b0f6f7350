// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SpotDimension.
namespace Autodesk.Revit.DB
{
    public class SpotDimension : Dimension
    {
        public SpotDimension(Document document) : base(document) { }
    }
}
