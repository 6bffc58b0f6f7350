// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ImageExportOptions.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ImageExportOptions
    {
        internal List<ElementId> views = new List<ElementId>();
        public ExportRange ExportRange { get; set; } = ExportRange.CurrentView;
        public string FilePath { get; set; } = "";
        public ImageFileType HLRandWFViewsFileType { get; set; } = ImageFileType.PNG;
        public ImageResolution ImageResolution { get; set; } = ImageResolution.DPI_150;
        public ZoomFitType ZoomType { get; set; } = ZoomFitType.FitToPage;
        public int Zoom { get; set; } = 50;
        public void SetViewsAndSheets(IList<ElementId> viewsAndSheets) => views = new List<ElementId>(viewsAndSheets);
    }
}
