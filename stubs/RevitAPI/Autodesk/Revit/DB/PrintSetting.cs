// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PrintSetting.
namespace Autodesk.Revit.DB
{
    public class PrintSetting : Element, IPrintSetting
    {
        public PrintSetting(Document document) : base(document) { }
        public PrintParameters PrintParameters { get; } = new PrintParameters();
    }
}
