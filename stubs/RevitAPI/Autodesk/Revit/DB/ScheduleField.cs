// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleField.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ScheduleField
    {
        internal ViewSchedule schedule;
        internal ScheduleField(ViewSchedule schedule, SchedulableField field, ScheduleFieldId id)
        {
            this.schedule = schedule; FieldType = field.FieldType; ParameterId = field.ParameterId; FieldId = id;
            ColumnHeading = GetName();
        }
        public ScheduleFieldId FieldId { get; }
        public ScheduleFieldType FieldType { get; }
        public ElementId ParameterId { get; }
        public string ColumnHeading { get; set; }
        public bool IsHidden { get; set; }
        public ScheduleFieldDisplayType DisplayType { get; set; }
        public double GridColumnWidth { get; set; } = 0.1;
        public double SheetColumnWidth { get; set; } = 0.1;
        public ScheduleHorizontalAlignment HorizontalAlignment { get; set; }
        public ForgeTypeId GetSpecTypeId() => schedule.Document.Elements.SelectMany(e => e.parameters).FirstOrDefault(p => p.Id == ParameterId)?.Definition.GetDataType() ?? new ForgeTypeId();
        public string GetName() => GetSchedulableField().GetName(schedule.Document);
        public SchedulableField GetSchedulableField() => new SchedulableField(FieldType, ParameterId);
        public TableCellStyle GetStyle() => style;
        public void SetStyle(TableCellStyle style) => this.style = style;
        TableCellStyle style = new TableCellStyle();

        internal object Clone() => MemberwiseClone();

        // Параметр поля у элемента: у экземпляра или у его типа (встроенный - и до первого обращения)
        internal Parameter Find(Element e)
        {
            Element owner = FieldType == ScheduleFieldType.ElementType ? e.Document.GetElement(e.GetTypeId()) : e;
            return owner == null ? null : owner.parameters.Find(p => p.Id == ParameterId) ?? (ParameterId.Value < 0 ? owner.get_Parameter((BuiltInParameter)ParameterId.Value) : null);
        }
    }
}
