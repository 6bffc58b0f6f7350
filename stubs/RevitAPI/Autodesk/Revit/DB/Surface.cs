// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Surface.
namespace Autodesk.Revit.DB
{
    public abstract class Surface { }
}
