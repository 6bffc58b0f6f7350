// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.LinePatternElement.
namespace Autodesk.Revit.DB
{
    public class LinePatternElement : Element
    {
        public LinePatternElement(Document document) : base(document) { }
    }
}
