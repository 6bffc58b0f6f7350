// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PaperSize.
namespace Autodesk.Revit.DB
{
    public class PaperSize
    {
        public PaperSize(string name) { Name = name; }
        public string Name { get; }
    }
}
