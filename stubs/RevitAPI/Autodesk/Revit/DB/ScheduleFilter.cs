// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ScheduleFilter.
using System.Globalization;

namespace Autodesk.Revit.DB
{
    public class ScheduleFilter
    {
        object value;
        public ScheduleFilter() { }
        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType) { FieldId = fieldId; FilterType = filterType; }
        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, string value) : this(fieldId, filterType) { this.value = value; }
        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, int value) : this(fieldId, filterType) { this.value = value; }
        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, double value) : this(fieldId, filterType) { this.value = value; }
        public ScheduleFilter(ScheduleFieldId fieldId, ScheduleFilterType filterType, ElementId value) : this(fieldId, filterType) { this.value = value; }
        public ScheduleFieldId FieldId { get; set; }
        public ScheduleFilterType FilterType { get; set; }
        public bool IsStringValue => value is string;
        public bool IsDoubleValue => value is double;
        public bool IsIntegerValue => value is int;
        public bool IsElementIdValue => value is ElementId;
        public void SetValue(string v) => value = v;
        public void SetValue(double v) => value = v;
        public void SetValue(int v) => value = v;
        public void SetValue(ElementId v) => value = v;
        internal ScheduleFilter Copy() => (ScheduleFilter)MemberwiseClone();

        // Проходит ли параметр элемента фильтр (строки - как текст, числа - как числа)
        internal bool Passes(Parameter p)
        {
            if (FilterType == ScheduleFilterType.HasParameter) return p != null;
            if (p == null) return false;
            if (FilterType == ScheduleFilterType.HasValue) return p.HasValue;
            if (FilterType == ScheduleFilterType.HasNoValue) return !p.HasValue;
            if (value is ElementId id) return (p.AsElementId() == id) == (FilterType == ScheduleFilterType.Equal);
            string text = p.StorageType == StorageType.String ? p.AsString() ?? "" : p.AsValueString() ?? "";
            string v = System.Convert.ToString(value, CultureInfo.CurrentCulture);
            double a = 0, b = 0;
            bool numeric = p.StorageType != StorageType.String && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out a)
                && double.TryParse(v, NumberStyles.Float, CultureInfo.CurrentCulture, out b);
            int cmp = numeric ? a.CompareTo(b) : string.Compare(text, v, System.StringComparison.CurrentCultureIgnoreCase);
            switch (FilterType)
            {
                case ScheduleFilterType.Equal: return cmp == 0;
                case ScheduleFilterType.NotEqual: return cmp != 0;
                case ScheduleFilterType.GreaterThan: return cmp > 0;
                case ScheduleFilterType.GreaterThanOrEqual: return cmp >= 0;
                case ScheduleFilterType.LessThan: return cmp < 0;
                case ScheduleFilterType.LessThanOrEqual: return cmp <= 0;
                case ScheduleFilterType.Contains: return text.IndexOf(v, System.StringComparison.CurrentCultureIgnoreCase) >= 0;
                case ScheduleFilterType.NotContains: return text.IndexOf(v, System.StringComparison.CurrentCultureIgnoreCase) < 0;
                case ScheduleFilterType.BeginsWith: return text.StartsWith(v, System.StringComparison.CurrentCultureIgnoreCase);
                case ScheduleFilterType.NotBeginsWith: return !text.StartsWith(v, System.StringComparison.CurrentCultureIgnoreCase);
                case ScheduleFilterType.EndsWith: return text.EndsWith(v, System.StringComparison.CurrentCultureIgnoreCase);
                case ScheduleFilterType.NotEndsWith: return !text.EndsWith(v, System.StringComparison.CurrentCultureIgnoreCase);
            }
            return false;
        }
    }
}
