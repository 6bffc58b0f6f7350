// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BrowserOrganizationType.
namespace Autodesk.Revit.DB
{
    public enum BrowserOrganizationType { Views, Sheets, Schedules }
}
