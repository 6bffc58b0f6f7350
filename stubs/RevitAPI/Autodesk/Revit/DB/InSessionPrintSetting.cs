// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.InSessionPrintSetting.
namespace Autodesk.Revit.DB
{
    public class InSessionPrintSetting : IPrintSetting
    {
        public PrintParameters PrintParameters { get; } = new PrintParameters();
    }
}
