// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MEPSystem.
namespace Autodesk.Revit.DB
{
    public class MEPSystem : Element
    {
        public MEPSystem(Document document) : base(document) { }
    }
}
