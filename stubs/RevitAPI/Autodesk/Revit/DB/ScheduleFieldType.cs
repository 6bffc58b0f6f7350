// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleFieldType.
namespace Autodesk.Revit.DB
{
    public enum ScheduleFieldType { Instance, ElementType, Count, ViewBased, Formula, Percentage, Room, FromRoom, ToRoom, ProjectInfo, Material, MaterialQuantity, RevitLinkInstance, RevitLinkType, StructuralMaterial, Space }
}
