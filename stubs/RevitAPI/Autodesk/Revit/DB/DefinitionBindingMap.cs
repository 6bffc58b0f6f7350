// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DefinitionBindingMap.
namespace Autodesk.Revit.DB
{
    public abstract class DefinitionBindingMap
    {
        [System.Runtime.CompilerServices.IndexerName("Items")] public abstract Binding this[Definition key] { get; }
    }
}
