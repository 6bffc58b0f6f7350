// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PlanViewPlane.
namespace Autodesk.Revit.DB
{
    public enum PlanViewPlane { TopClipPlane, CutPlane, BottomClipPlane, UnderlayBottom, ViewDepthPlane }
}
