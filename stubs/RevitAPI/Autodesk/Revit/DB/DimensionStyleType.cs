// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DimensionStyleType.
namespace Autodesk.Revit.DB
{
    public enum DimensionStyleType { Linear, Angular, Radial, ArcLength, SpotElevation, SpotCoordinate, SpotSlope, Diameter, LinearFixed, DiameterLinked, AlignmentStationLabel }
}
