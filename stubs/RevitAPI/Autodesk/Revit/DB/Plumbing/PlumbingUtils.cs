// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Plumbing.PlumbingUtils.
namespace Autodesk.Revit.DB.Plumbing
{
    public static class PlumbingUtils
    {
        public static ElementId BreakCurve(Document document, ElementId pipeId, XYZ ptBreak) => ((MEPCurve)document.GetElement(pipeId)).Break(ptBreak);
    }
}
