// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DetailLine.
namespace Autodesk.Revit.DB
{
    public class DetailLine : DetailCurve
    {
        public DetailLine(Document document, Curve curve) : base(document, curve) { }
    }
}
