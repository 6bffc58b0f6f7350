// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ChangePriority.
namespace Autodesk.Revit.DB
{
    public enum ChangePriority { FloorsRoofsStructuralWalls, GridsLevelsReferencePlanes, DoorsWindowsOpenings, InteriorWalls, MEPAccessoriesFittingsSegmentsWires, MEPCalculations, MEPFixtures, MEPSystems, RoomsSpacesZones, Structure, FreeStandingComponents, Views, Annotations, Rebar, FamilyElements }
}
