// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.WallType.
namespace Autodesk.Revit.DB
{
    public class WallType : HostObjAttributes
    {
        public WallType(Document document) : base(document) { }
        public double Width { get; set; }
        public WallKind Kind { get; set; } = WallKind.Basic;
    }
}
