// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CurveElementType.
namespace Autodesk.Revit.DB
{
    public enum CurveElementType { Invalid, ModelCurve, DetailCurve, SymbolicCurve, RoomSeparation, AreaSeparation, SpaceSeparation, ReferenceLine, CurveByPoints, Insulation, RepeatingDetail, ZoneEquipment }
}
