// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImportInstance.
namespace Autodesk.Revit.DB
{
    public class ImportInstance : Instance
    {
        public ImportInstance(Document document) : base(document) { }
        public bool IsLinked { get; set; }
    }
}
