// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FillPatternElement.
namespace Autodesk.Revit.DB
{
    public class FillPatternElement : Element
    {
        public FillPatternElement(Document document) : base(document) { }
        public FillPattern FillPattern { get; set; }
        public FillPattern GetFillPattern() => FillPattern;
    }
}
