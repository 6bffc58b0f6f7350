// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ReferencePlane.
namespace Autodesk.Revit.DB
{
    public class ReferencePlane : Element
    {
        public ReferencePlane(Document document) : base(document) { }
        public XYZ BubbleEnd { get; set; } = XYZ.Zero;
        public XYZ FreeEnd { get; set; } = XYZ.BasisX;
        public XYZ Direction => (FreeEnd - BubbleEnd).Normalize();
        public XYZ Normal => (FreeEnd - BubbleEnd).CrossProduct(XYZ.BasisZ).Normalize();
    }
}
