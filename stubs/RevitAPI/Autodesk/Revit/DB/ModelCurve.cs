// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ModelCurve.
namespace Autodesk.Revit.DB
{
    public class ModelCurve : CurveElement
    {
        public ModelCurve(Document document, Curve curve) : base(document, curve) { }
    }
}
