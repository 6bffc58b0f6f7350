// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WorksetConfigurationOption.
namespace Autodesk.Revit.DB
{
    public enum WorksetConfigurationOption { OpenAllWorksets, CloseAllWorksets, OpenLastViewed }
}
