// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleSheetInstance.
namespace Autodesk.Revit.DB
{
    public class ScheduleSheetInstance : Element
    {
        public ScheduleSheetInstance(Document document, ElementId viewSheetId, ElementId scheduleId) : base(document)
        {
            OwnerViewId = viewSheetId; ScheduleId = scheduleId;
            Category = Category.GetCategory(document, BuiltInCategory.OST_ScheduleGraphics);
        }
        public ElementId ScheduleId { get; }
        public XYZ Point { get; set; } = XYZ.Zero;
        public bool IsTitleblockRevisionSchedule => (Document.GetElement(ScheduleId) as ViewSchedule)?.IsTitleblockRevisionSchedule ?? false;
        // -1: спецификация не разделена на части
        public int SegmentIndex { get; set; } = -1;
        internal override bool DependsOn(ElementId id) => ScheduleId == id || base.DependsOn(id);
        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin) =>
            new ScheduleSheetInstance(document, viewSheetId, scheduleId) { Point = origin };
        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin, int segmentIndex) =>
            new ScheduleSheetInstance(document, viewSheetId, scheduleId) { Point = origin, SegmentIndex = segmentIndex };
    }
}
