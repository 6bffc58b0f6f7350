// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.NavisworksCoordinates.
namespace Autodesk.Revit.DB
{
    public enum NavisworksCoordinates { Internal, Shared }
}
