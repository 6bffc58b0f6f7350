// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PaperPlacementType.
namespace Autodesk.Revit.DB
{
    public enum PaperPlacementType { Center, LowerLeft, Margins }
}
