// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewFamily.
namespace Autodesk.Revit.DB
{
    public enum ViewFamily { Invalid, ThreeDimensional, Walkthrough, ImageView, Schedule, CostReport, LoadsReport, PressureLossReport, PanelSchedule, GraphicalColumnSchedule, StructuralPlan, Elevation, Section, Detail, FloorPlan, AreaPlan, CeilingPlan, Legend, Drafting, Sheet }
}
