// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TableCellStyleOverrideOptions.
namespace Autodesk.Revit.DB
{
    public class TableCellStyleOverrideOptions
    {
        public bool Font { get; set; }
        public bool FontSize { get; set; }
        public bool Bold { get; set; }
        public bool BackgroundColor { get; set; }
        public bool HorizontalAlignment { get; set; }
        public bool VerticalAlignment { get; set; }
        public bool BorderTopLineStyle { get; set; }
        public bool BorderBottomLineStyle { get; set; }
        public bool BorderLeftLineStyle { get; set; }
        public bool BorderRightLineStyle { get; set; }
    }
}
