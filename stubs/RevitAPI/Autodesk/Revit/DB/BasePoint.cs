// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BasePoint.
namespace Autodesk.Revit.DB
{
    public class BasePoint : Element
    {
        public BasePoint(Document document) : base(document) { }
        public bool IsShared { get; set; }
        public XYZ Position { get; set; } = XYZ.Zero;
    }
}
