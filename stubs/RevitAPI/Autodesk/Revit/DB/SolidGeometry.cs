// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SolidGeometry.
namespace Autodesk.Revit.DB
{
    public enum SolidGeometry { Polymesh, ACIS }
}
