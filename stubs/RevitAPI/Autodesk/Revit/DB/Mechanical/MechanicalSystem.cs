// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mechanical.MechanicalSystem.
namespace Autodesk.Revit.DB.Mechanical
{
    public class MechanicalSystem : MEPSystem
    {
        public MechanicalSystem(Document document) : base(document) { }
    }
}
