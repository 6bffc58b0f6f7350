// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilterElement.
namespace Autodesk.Revit.DB
{
    public class FilterElement : Element
    {
        public FilterElement(Document document) : base(document) { }
    }
}
