// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TextTreatment.
namespace Autodesk.Revit.DB
{
    public enum TextTreatment { Exact, Approximate }
}
