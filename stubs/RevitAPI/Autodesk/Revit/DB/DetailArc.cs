// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DetailArc.
namespace Autodesk.Revit.DB
{
    public class DetailArc : DetailCurve
    {
        public DetailArc(Document document, Curve curve) : base(document, curve) { }
    }
}
