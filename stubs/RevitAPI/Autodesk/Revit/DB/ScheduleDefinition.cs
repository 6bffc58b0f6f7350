// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleDefinition.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ScheduleDefinition
    {
        internal ViewSchedule schedule;
        internal List<ScheduleField> fields = new List<ScheduleField>();
        internal List<ScheduleFilter> filters = new List<ScheduleFilter>();
        internal List<ScheduleSortGroupField> sorts = new List<ScheduleSortGroupField>();
        int nextFieldId;

        internal ScheduleDefinition(ViewSchedule schedule, ElementId categoryId) { this.schedule = schedule; CategoryId = categoryId; }
        public ElementId CategoryId { get; set; }
        public ElementId FamilyId { get; set; } = ElementId.InvalidElementId;
        public bool IsItemized { get; set; } = true;
        public bool ShowHeaders { get; set; } = true;
        public bool ShowTitle { get; set; } = true;
        public bool ShowGridLines { get; set; } = true;
        public bool ShowGrandTotal { get; set; }
        public bool IsMaterialTakeoff { get; set; }

        public ScheduleField AddField(SchedulableField schedulableField) => InsertField(schedulableField, fields.Count);
        public ScheduleField AddField(ScheduleFieldType fieldType, ElementId parameterId) => AddField(new SchedulableField(fieldType, parameterId));
        public ScheduleField InsertField(SchedulableField schedulableField, int index)
        {
            ScheduleField f = new ScheduleField(schedule, schedulableField, new ScheduleFieldId(nextFieldId++));
            fields.Insert(index, f);
            return f;
        }
        public int GetFieldCount() => fields.Count;
        public ScheduleField GetField(int index) => fields[index];
        public ScheduleField GetField(ScheduleFieldId fieldId) => fields.First(f => f.FieldId == fieldId);
        public void RemoveField(ScheduleFieldId fieldId) { fields.RemoveAll(f => f.FieldId == fieldId); filters.RemoveAll(f => f.FieldId == fieldId); sorts.RemoveAll(f => f.FieldId == fieldId); }
        public void RemoveField(int index) => RemoveField(fields[index].FieldId);

        // Поля, доступные для спецификации: параметры экземпляров её категории и их типов
        public IList<SchedulableField> GetSchedulableFields()
        {
            // поле количества Revit даёт с Id встроенного параметра -1152353 (в перечислении BuiltInParameter без имени)
            List<SchedulableField> result = new List<SchedulableField> { new SchedulableField(ScheduleFieldType.Count, new ElementId(-1152353)) };
            // спецификации модельной категории - и поле уровня экземпляра (Id -1002062)
            if ((Category.GetCategory(schedule.Document, CategoryId)?.CategoryType ?? CategoryType.Model) == CategoryType.Model)
                result.Add(new SchedulableField(ScheduleFieldType.Instance, new ElementId(-1002062L)));
            foreach (Element e in schedule.Rows())
            {
                foreach (Parameter p in e.parameters)
                    if (!result.Any(r => r.FieldType == ScheduleFieldType.Instance && r.ParameterId == p.Id)) result.Add(new SchedulableField(ScheduleFieldType.Instance, p.Id));
                if (e.Document.GetElement(e.GetTypeId()) is Element t)
                    foreach (Parameter p in t.parameters)
                        if (!result.Any(r => r.FieldType == ScheduleFieldType.ElementType && r.ParameterId == p.Id)) result.Add(new SchedulableField(ScheduleFieldType.ElementType, p.Id));
            }
            return result;
        }

        // Фильтры хранятся и выдаются копиями
        public void AddFilter(ScheduleFilter filter) => filters.Add(filter.Copy());
        public int GetFilterCount() => filters.Count;
        public ScheduleFilter GetFilter(int index) => filters[index].Copy();
        public IList<ScheduleFilter> GetFilters() => filters.Select(f => f.Copy()).ToList();
        public void SetFilter(int index, ScheduleFilter filter) => filters[index] = filter.Copy();
        public void RemoveFilter(int index) => filters.RemoveAt(index);

        public void AddSortGroupField(ScheduleSortGroupField sortGroupField) => sorts.Add(sortGroupField);
        public ScheduleSortGroupField GetSortGroupField(int index) => sorts[index];
        public void SetSortGroupField(int index, ScheduleSortGroupField sortGroupField) => sorts[index] = sortGroupField;

        internal ScheduleDefinition Clone(ViewSchedule owner)
        {
            ScheduleDefinition d = (ScheduleDefinition)MemberwiseClone();
            d.schedule = owner;
            d.fields = fields.Select(f => { ScheduleField c = (ScheduleField)f.Clone(); c.schedule = owner; return c; }).ToList();
            d.filters = filters.Select(f => f.Copy()).ToList();
            d.sorts = sorts.ToList();
            return d;
        }
    }
}
