// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Leader.
namespace Autodesk.Revit.DB
{
    public class Leader
    {
        public XYZ End { get; set; } = XYZ.Zero;
        public XYZ Elbow { get; set; } = XYZ.Zero;
        public XYZ Anchor { get; set; } = XYZ.Zero;
    }
}
