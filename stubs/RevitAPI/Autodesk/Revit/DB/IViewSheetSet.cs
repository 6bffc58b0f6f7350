// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IViewSheetSet.
namespace Autodesk.Revit.DB
{
    public interface IViewSheetSet
    {
        ViewSet Views { get; set; }
    }
}
