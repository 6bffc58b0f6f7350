// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Binding.
namespace Autodesk.Revit.DB
{
    public abstract class Binding { }
}
