// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ModelLine.
namespace Autodesk.Revit.DB
{
    public class ModelLine : ModelCurve
    {
        public ModelLine(Document document, Curve curve) : base(document, curve) { }
    }
}
