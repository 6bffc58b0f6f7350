// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DetailCurve.
namespace Autodesk.Revit.DB
{
    public class DetailCurve : CurveElement
    {
        public DetailCurve(Document document, Curve curve) : base(document, curve) { }
    }
}
