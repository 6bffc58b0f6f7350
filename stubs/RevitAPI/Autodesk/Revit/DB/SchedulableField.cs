// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SchedulableField.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class SchedulableField
    {
        public SchedulableField() : this(ScheduleFieldType.Instance, ElementId.InvalidElementId) { }
        public SchedulableField(ScheduleFieldType fieldType, ElementId parameterId) { FieldType = fieldType; ParameterId = parameterId; }
        public ScheduleFieldType FieldType { get; set; }
        public ElementId ParameterId { get; set; }

        // Имя параметра по его Id: у встроенного - имя из LabelUtils, иначе из определения параметра в документе
        public string GetName(Document document)
        {
            if (FieldType == ScheduleFieldType.Count) return "Количество";
            if (ParameterId.Value < 0 && ParameterId.Value > -2000000) return LabelUtils.GetLabelFor((BuiltInParameter)ParameterId.Value);
            return document.Elements.SelectMany(e => e.parameters).FirstOrDefault(p => p.Id == ParameterId)?.Definition.Name ?? "";
        }
    }
}
