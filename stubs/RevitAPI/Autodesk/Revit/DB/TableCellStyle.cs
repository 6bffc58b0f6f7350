// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TableCellStyle.
namespace Autodesk.Revit.DB
{
    public class TableCellStyle
    {
        public string FontName { get; set; } = "Arial";
        public double TextSize { get; set; } = 2.5 / 304.8;
        public Color BackgroundColor { get; set; } = new Color(255, 255, 255);
        public HorizontalAlignmentStyle FontHorizontalAlignment { get; set; }
        public VerticalAlignmentStyle FontVerticalAlignment { get; set; }
        public ElementId BorderTopLineStyle { get; set; } = ElementId.InvalidElementId;
        public ElementId BorderBottomLineStyle { get; set; } = ElementId.InvalidElementId;
        public ElementId BorderLeftLineStyle { get; set; } = ElementId.InvalidElementId;
        public ElementId BorderRightLineStyle { get; set; } = ElementId.InvalidElementId;
        public TableCellStyleOverrideOptions GetCellStyleOverrideOptions() => options;
        public void SetCellStyleOverrideOptions(TableCellStyleOverrideOptions helper) => options = helper;
        TableCellStyleOverrideOptions options = new TableCellStyleOverrideOptions();
    }
}
