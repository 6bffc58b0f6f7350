// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleSortOrder.
namespace Autodesk.Revit.DB
{
    public enum ScheduleSortOrder { Ascending, Descending }
}
