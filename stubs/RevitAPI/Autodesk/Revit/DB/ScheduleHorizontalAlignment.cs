// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleHorizontalAlignment.
namespace Autodesk.Revit.DB
{
    public enum ScheduleHorizontalAlignment { Left, Center, Right }
}
