// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BuiltInParameterGroup.
namespace Autodesk.Revit.DB
{
    public enum BuiltInParameterGroup { INVALID = -1, PG_DATA = -5000100, PG_GENERAL = -5000107, PG_TEXT = -5000131, PG_GEOMETRY = -5000182, PG_CONSTRAINTS = -5000178, PG_IDENTITY_DATA = -5000211 }
}
