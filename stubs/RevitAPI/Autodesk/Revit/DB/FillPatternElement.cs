// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FillPatternElement.
namespace Autodesk.Revit.DB
{
    public class FillPatternElement : Element
    {
        public FillPatternElement(Document document) : base(document) { }
        public static FillPatternElement Create(Document document, FillPattern fillPattern) => new FillPatternElement(document) { FillPattern = fillPattern, Name = fillPattern.Name };
        public FillPattern FillPattern { get; set; }
        public FillPattern GetFillPattern() => FillPattern;
    }
}
