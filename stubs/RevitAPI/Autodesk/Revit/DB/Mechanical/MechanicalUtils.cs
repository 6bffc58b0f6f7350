// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mechanical.MechanicalUtils.
namespace Autodesk.Revit.DB.Mechanical
{
    public static class MechanicalUtils
    {
        public static ElementId BreakCurve(Document document, ElementId ductId, XYZ ptBreak) => ((MEPCurve)document.GetElement(ductId)).Break(ptBreak);
    }
}
