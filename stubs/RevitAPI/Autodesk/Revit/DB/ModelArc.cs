// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ModelArc.
namespace Autodesk.Revit.DB
{
    public class ModelArc : ModelCurve
    {
        public ModelArc(Document document, Curve curve) : base(document, curve) { }
    }
}
