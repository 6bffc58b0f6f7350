// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ACAObjectPreference.
namespace Autodesk.Revit.DB
{
    public enum ACAObjectPreference { Object, Geometry }
}
