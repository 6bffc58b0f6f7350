// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ConnectorType.
namespace Autodesk.Revit.DB
{
    public enum ConnectorType { Invalid = 0, End = 1, Curve = 2, Physical = 19, Logical = 64, Reference = 128, AnyEnd = 129, NodeReference = 130, MasterSurface = 256, Family = 387 }
}
