// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SpatialElementBoundaryLocation.
namespace Autodesk.Revit.DB
{
    public enum SpatialElementBoundaryLocation { Finish, Center, CoreBoundary, CoreCenter }
}
