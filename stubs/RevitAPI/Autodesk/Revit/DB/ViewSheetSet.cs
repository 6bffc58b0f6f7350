// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSheetSet.
namespace Autodesk.Revit.DB
{
    public class ViewSheetSet : Element, IViewSheetSet
    {
        public ViewSheetSet(Document document) : base(document) { }
        public ViewSet Views { get; set; } = new ViewSet();
    }
}
