// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSection.
namespace Autodesk.Revit.DB
{
    public class ViewSection : View
    {
        public ViewSection(Document document, ViewType viewType) : base(document, viewType) { }
    }
}
