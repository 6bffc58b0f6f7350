// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleSortGroupField.
namespace Autodesk.Revit.DB
{
    public class ScheduleSortGroupField
    {
        public ScheduleSortGroupField() { }
        public ScheduleSortGroupField(ScheduleFieldId fieldId) { FieldId = fieldId; }
        public ScheduleSortGroupField(ScheduleFieldId fieldId, ScheduleSortOrder sortOrder) { FieldId = fieldId; SortOrder = sortOrder; }
        public ScheduleFieldId FieldId { get; set; }
        public ScheduleSortOrder SortOrder { get; set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowBlankLine { get; set; }
    }
}
