// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Architecture.TopRail.
namespace Autodesk.Revit.DB.Architecture
{
    public class TopRail : ContinuousRail
    {
        public TopRail(Document document) : base(document) { }
    }
}
