// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Plumbing.PipingSystem.
namespace Autodesk.Revit.DB.Plumbing
{
    public class PipingSystem : MEPSystem
    {
        public PipingSystem(Document document) : base(document) { }
    }
}
