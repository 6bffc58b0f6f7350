// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Units.
namespace Autodesk.Revit.DB
{
    public class Units
    {
        public Units(UnitSystem unitSystem) { UnitSystem = unitSystem; }
        public UnitSystem UnitSystem { get; }
        readonly System.Collections.Generic.Dictionary<ForgeTypeId, FormatOptions> formats = new System.Collections.Generic.Dictionary<ForgeTypeId, FormatOptions>();
        public FormatOptions GetFormatOptions(ForgeTypeId specTypeId) =>
            formats.TryGetValue(specTypeId, out FormatOptions f) ? f : new FormatOptions(specTypeId == SpecTypeId.Length ? UnitTypeId.Millimeters : specTypeId == SpecTypeId.Area ? UnitTypeId.SquareMeters : UnitTypeId.General);
    }
}
