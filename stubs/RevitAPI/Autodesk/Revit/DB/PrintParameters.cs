// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.PrintParameters.
namespace Autodesk.Revit.DB
{
    public class PrintParameters
    {
        public PaperSize PaperSize { get; set; }
        public PageOrientationType PageOrientation { get; set; } = PageOrientationType.Landscape;
        public PaperPlacementType PaperPlacement { get; set; } = PaperPlacementType.Center;
        public MarginType MarginType { get; set; } = MarginType.NoMargin;
        public ZoomType ZoomType { get; set; } = ZoomType.Zoom;
        public int Zoom { get; set; } = 100;
    }
}
