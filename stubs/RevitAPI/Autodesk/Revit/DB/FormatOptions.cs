// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FormatOptions.
namespace Autodesk.Revit.DB
{
    public class FormatOptions
    {
        public FormatOptions(ForgeTypeId unitTypeId) { unit = unitTypeId; }
        ForgeTypeId unit;
        public ForgeTypeId GetUnitTypeId() => unit;
    }
}
