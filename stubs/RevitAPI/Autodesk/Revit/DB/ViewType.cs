// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewType.
namespace Autodesk.Revit.DB
{
    public enum ViewType
    {
        Undefined = 0, FloorPlan = 1, EngineeringPlan = 115, AreaPlan = 116, CeilingPlan = 2, Elevation = 3, Section = 117, Detail = 118,
        ThreeD = 4, Schedule = 5, DrawingSheet = 6, ProjectBrowser = 7, Report = 8, DraftingView = 10, Legend = 11, SystemBrowser = 12,
        CostReport = 13, LoadsReport = 14, PresureLossReport = 15, ColumnSchedule = 16, PanelSchedule = 17, Walkthrough = 18, Rendering = 19, Internal = 214
    }
}
