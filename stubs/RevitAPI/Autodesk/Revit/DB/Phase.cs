// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Phase.
namespace Autodesk.Revit.DB
{
    public class Phase : Element
    {
        public Phase(Document document) : base(document) { }
    }
}
