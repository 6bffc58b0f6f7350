// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleFilterType.
namespace Autodesk.Revit.DB
{
    public enum ScheduleFilterType { Equal, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual, Contains, NotContains, BeginsWith, NotBeginsWith, EndsWith, NotEndsWith, HasParameter, HasValue, HasNoValue }
}
