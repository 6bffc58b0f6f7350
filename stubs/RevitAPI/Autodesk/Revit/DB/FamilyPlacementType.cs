// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyPlacementType.
namespace Autodesk.Revit.DB
{
    public enum FamilyPlacementType { OneLevelBased, OneLevelBasedHosted, TwoLevelsBased, ViewBased, WorkPlaneBased, CurveBased, CurveBasedDetail, CurveDrivenStructural, Adaptive, Invalid, View }
}
