// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FilterValueRule.
namespace Autodesk.Revit.DB
{
    // Правило сравнения значения параметра: строка, целое, число с допуском или Id
    public class FilterValueRule : FilterRule
    {
        readonly object value;
        readonly string op;
        readonly double epsilon;
        internal FilterValueRule(ElementId parameterId, string op, object value, double epsilon = 1e-9) { ParameterId = parameterId; this.op = op; this.value = value; this.epsilon = epsilon; }

        public override bool ElementPasses(Element element)
        {
            Parameter p = Find(element);
            if (p == null) return false;
            int cmp;
            if (value is string s)
            {
                string text = p.StorageType == StorageType.String ? p.AsString() ?? "" : p.AsValueString() ?? "";
                if (op == "contains") return text.IndexOf(s, System.StringComparison.OrdinalIgnoreCase) >= 0;
                if (op == "begins") return text.StartsWith(s, System.StringComparison.OrdinalIgnoreCase);
                if (op == "ends") return text.EndsWith(s, System.StringComparison.OrdinalIgnoreCase);
                cmp = string.Compare(text, s, System.StringComparison.OrdinalIgnoreCase);
            }
            else if (value is ElementId id) cmp = p.AsElementId().CompareTo(id);
            else if (value is int i) cmp = p.AsInteger().CompareTo(i);
            else
            {
                double d = p.StorageType == StorageType.Integer ? p.AsInteger() : p.AsDouble();
                cmp = System.Math.Abs(d - (double)value) <= epsilon ? 0 : d.CompareTo((double)value);
            }
            switch (op)
            {
                case "=": return cmp == 0;
                case "<": return cmp < 0;
                case "<=": return cmp <= 0;
                case ">": return cmp > 0;
                case ">=": return cmp >= 0;
            }
            return false;
        }
    }
}
