// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Grid.
namespace Autodesk.Revit.DB
{
    public class Grid : DatumPlane
    {
        public Grid(Document document) : base(document) { }
        public Curve Curve { get; set; }
    }
}
