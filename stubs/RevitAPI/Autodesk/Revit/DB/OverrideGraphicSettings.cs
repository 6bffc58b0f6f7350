// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.OverrideGraphicSettings.
namespace Autodesk.Revit.DB
{
    public class OverrideGraphicSettings
    {
        public Color ProjectionLineColor { get; private set; } = new Color(0, 0, 0);
        public Color CutLineColor { get; private set; } = new Color(0, 0, 0);
        public Color SurfaceForegroundPatternColor { get; private set; } = new Color(0, 0, 0);
        public Color CutForegroundPatternColor { get; private set; } = new Color(0, 0, 0);
        public ElementId SurfaceForegroundPatternId { get; private set; } = ElementId.InvalidElementId;
        public ElementId CutForegroundPatternId { get; private set; } = ElementId.InvalidElementId;
        public OverrideGraphicSettings SetProjectionLineColor(Color color) { ProjectionLineColor = color; return this; }
        public OverrideGraphicSettings SetCutLineColor(Color color) { CutLineColor = color; return this; }
        public OverrideGraphicSettings SetSurfaceForegroundPatternColor(Color color) { SurfaceForegroundPatternColor = color; return this; }
        public OverrideGraphicSettings SetCutForegroundPatternColor(Color color) { CutForegroundPatternColor = color; return this; }
        public OverrideGraphicSettings SetSurfaceForegroundPatternId(ElementId fillPatternId) { SurfaceForegroundPatternId = fillPatternId; return this; }
        public OverrideGraphicSettings SetCutForegroundPatternId(ElementId fillPatternId) { CutForegroundPatternId = fillPatternId; return this; }
    }
}
