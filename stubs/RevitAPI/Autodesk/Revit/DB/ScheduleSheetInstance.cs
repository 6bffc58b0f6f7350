// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleSheetInstance.
using System.Linq;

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
        // Габарит на листе: от точки вставки (левый верхний угол) вправо на ширину столбцов и вниз на строки
        // заголовка (если он показан) и тела по RowHeight
        public override BoundingBoxXYZ BoundingBox
        {
            get
            {
                ViewSchedule s = (ViewSchedule)Document.GetElement(ScheduleId);
                TableSectionData body = s.GetTableData().GetSectionData(SectionType.Body);
                int rows = body.NumberOfRows + (s.Definition.ShowTitle ? s.GetTableData().GetSectionData(SectionType.Header).NumberOfRows : 0);
                double width = Enumerable.Range(0, body.NumberOfColumns).Sum(c => body.GetColumnWidth(c));
                return new BoundingBoxXYZ(new XYZ(Point.X, Point.Y - rows * RowHeight, Point.Z), new XYZ(Point.X + width, Point.Y, Point.Z));
            }
            set { }
        }
        internal const double RowHeight = 8 / 304.8;
        internal override bool DependsOn(ElementId id) => ScheduleId == id || base.DependsOn(id);
        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin) =>
            new ScheduleSheetInstance(document, viewSheetId, scheduleId) { Point = origin };
        public static ScheduleSheetInstance Create(Document document, ElementId viewSheetId, ElementId scheduleId, XYZ origin, int segmentIndex) =>
            new ScheduleSheetInstance(document, viewSheetId, scheduleId) { Point = origin, SegmentIndex = segmentIndex };
    }
}
