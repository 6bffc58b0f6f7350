// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FillPatternTarget.
namespace Autodesk.Revit.DB
{
    public enum FillPatternTarget { Drafting, Model }
}
