// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Selection.ObjectType.
namespace Autodesk.Revit.UI.Selection
{
    public enum ObjectType { Nothing, Element, PointOnElement, Edge, Face, LinkedElement, Subelement }
}
