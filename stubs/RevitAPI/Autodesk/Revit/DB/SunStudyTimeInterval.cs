// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SunStudyTimeInterval.
namespace Autodesk.Revit.DB
{
    public enum SunStudyTimeInterval { Minutes15, Minutes30, Hour, TwoHours, OneDay, Minutes5, Minutes10, Minutes45 }
}
