// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FindReferenceTarget.
namespace Autodesk.Revit.DB
{
    public enum FindReferenceTarget { Element, Mesh, Edge, Curve, Face, All }
}
