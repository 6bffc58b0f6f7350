// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DesignOption.
namespace Autodesk.Revit.DB
{
    public class DesignOption : Element
    {
        public DesignOption(Document document) : base(document) { }
    }
}
