// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewDetailLevel.
namespace Autodesk.Revit.DB
{
    public enum ViewDetailLevel { Undefined, Coarse, Medium, Fine }
}
