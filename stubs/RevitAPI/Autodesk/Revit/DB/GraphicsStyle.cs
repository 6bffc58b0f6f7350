// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.GraphicsStyle.
namespace Autodesk.Revit.DB
{
    public class GraphicsStyle : Element
    {
        public GraphicsStyle(Document document) : base(document) { }
        public Category GraphicsStyleCategory { get; set; }
    }
}
