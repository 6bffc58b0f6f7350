// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SunAndShadowType.
namespace Autodesk.Revit.DB
{
    public enum SunAndShadowType { StillImage, OneDayStudy, MultiDayStudy, Lighting }
}
