// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FillPatternHostOrientation.
namespace Autodesk.Revit.DB
{
    public enum FillPatternHostOrientation { ToView, ToHost, AsText }
}
