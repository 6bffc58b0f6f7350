// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DatumEnds.
namespace Autodesk.Revit.DB
{
    public enum DatumEnds { End0, End1 }
}
