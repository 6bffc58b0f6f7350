// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleFieldDisplayType.
namespace Autodesk.Revit.DB
{
    public enum ScheduleFieldDisplayType { Standard, Totals, MinMax, Max, Min }
}
