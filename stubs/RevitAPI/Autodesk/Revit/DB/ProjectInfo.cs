// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ProjectInfo.
namespace Autodesk.Revit.DB
{
    public class ProjectInfo : Element
    {
        public ProjectInfo(Document document) : base(document) { }
        public string Number { get; set; } = "";
        public string Status { get; set; } = "";
    }
}
