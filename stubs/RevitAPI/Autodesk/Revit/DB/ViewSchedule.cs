// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSchedule.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class ViewSchedule : View
    {
        List<List<string>> header;
        internal Dictionary<int, double> columnWidths = new Dictionary<int, double>();
        internal Dictionary<string, TableCellStyle> styles = new Dictionary<string, TableCellStyle>();

        public ViewSchedule(Document document, ElementId categoryId) : base(document, ViewType.Schedule)
        {
            Definition = new ScheduleDefinition(this, categoryId);
            Category = Category.GetCategory(document, BuiltInCategory.OST_Schedules);
        }
        public ScheduleDefinition Definition { get; private set; }
        public bool IsTitleblockRevisionSchedule { get; set; }
        public ElementId BodyTextTypeId { get; set; } = ElementId.InvalidElementId;
        // Данные спецификации в памяти всегда актуальны
        public bool IsDataOutOfDate() => false;
        public void RefreshData() { }
        public TableData GetTableData() => new TableData(this);
        public string GetCellText(SectionType sectionType, int row, int column) => GetTableData().GetSectionData(sectionType).GetCellText(row, column);

        public static ViewSchedule CreateSchedule(Document document, ElementId categoryId)
        {
            Category c = categoryId == ElementId.InvalidElementId ? null : Category.GetCategory(document, categoryId);
            return new ViewSchedule(document, categoryId) { Name = "Спецификация " + (c?.Name ?? "нескольких категорий") };
        }

        internal override void AfterCopy()
        {
            base.AfterCopy();
            Definition = Definition.Clone(this);
            header = header?.Select(r => r.ToList()).ToList();
            columnWidths = new Dictionary<int, double>(columnWidths);
            styles = new Dictionary<string, TableCellStyle>(styles);
        }

        // Заголовок: одна строка с именем спецификации, шириной в видимые поля
        internal List<List<string>> Header()
        {
            if (header == null)
            {
                int n = System.Math.Max(1, Definition.fields.Count(f => !f.IsHidden));
                header = new List<List<string>> { Enumerable.Repeat("", n).ToList() };
                header[0][0] = Name;
            }
            return header;
        }

        // Сборщик по спецификации даёт её элементы (с фильтрами спецификации)
        internal override bool Shows(Element e) => Rows().Contains(e) && Definition.filters.All(f => f.Passes(Definition.GetField(f.FieldId).Find(e)));

        // Элементы категории спецификации (без типов)
        internal IEnumerable<Element> Rows() => Document.Elements.Where(e => !(e is ElementType) && !(e is View) && e.Category != null
            && (Definition.CategoryId == ElementId.InvalidElementId ? e.Category.CategoryType == CategoryType.Model : e.Category.Id == Definition.CategoryId));

        internal class BodyRow
        {
            public BodyRow(string[] cells, bool isData) { Cells = cells; IsData = isData; }
            public string[] Cells { get; }
            public bool IsData { get; }
        }

        static string Text(ScheduleField f, Element e)
        {
            if (f.FieldType == ScheduleFieldType.Count) return "1";
            Parameter p = f.Find(e);
            return p == null ? "" : p.StorageType == StorageType.String ? p.AsString() ?? "" : p.AsValueString() ?? "";
        }
        static int Compare(string a, string b) =>
            double.TryParse(a, NumberStyles.Float, CultureInfo.CurrentCulture, out double x) && double.TryParse(b, NumberStyles.Float, CultureInfo.CurrentCulture, out double y)
            ? x.CompareTo(y) : string.Compare(a, b, System.StringComparison.CurrentCultureIgnoreCase);

        // Ячейка строки группы: количество, сумма (Totals) или общее значение группы
        static string Cell(ScheduleField f, List<Element> group)
        {
            if (f.FieldType == ScheduleFieldType.Count) return group.Count.ToString();
            List<Parameter> ps = group.Select(f.Find).Where(p => p != null).ToList();
            if (f.DisplayType == ScheduleFieldDisplayType.Totals && ps.Count > 0 && ps[0].StorageType == StorageType.Double) return ps[0].Format(ps.Sum(p => p.AsDouble()));
            if (f.DisplayType == ScheduleFieldDisplayType.Totals && ps.Count > 0 && ps[0].StorageType == StorageType.Integer) return ps.Sum(p => p.AsInteger()).ToString();
            List<string> texts = group.Select(e => Text(f, e)).Distinct().ToList();
            return texts.Count == 1 ? texts[0] : "";
        }

        // Тело: строка заголовков, затем строки элементов (или групп при !IsItemized) с сортировкой, шапками и итогами групп
        internal List<BodyRow> Body()
        {
            List<ScheduleField> vis = Definition.fields.Where(f => !f.IsHidden).ToList();
            List<ScheduleSortGroupField> sorts = Definition.sorts;
            System.Func<ScheduleSortGroupField, ScheduleField> field = s => Definition.GetField(s.FieldId);
            System.Func<Element, Element, int, bool> same = (a, b, level) => sorts.Take(level + 1).All(s => Text(field(s), a) == Text(field(s), b));
            List<BodyRow> rows = new List<BodyRow>();
            if (Definition.ShowHeaders) rows.Add(new BodyRow(vis.Select(f => f.ColumnHeading).ToArray(), false));
            List<Element> els = Rows().Where(e => Definition.filters.All(f => f.Passes(Definition.GetField(f.FieldId).Find(e)))).ToList();
            els.Sort((a, b) =>
            {
                foreach (ScheduleSortGroupField s in sorts)
                {
                    int c = Compare(Text(field(s), a), Text(field(s), b));
                    if (c != 0) return s.SortOrder == ScheduleSortOrder.Ascending ? c : -c;
                }
                return a.Id.CompareTo(b.Id);
            });
            List<List<Element>> groups = new List<List<Element>>();
            foreach (Element e in els)
                if (!Definition.IsItemized && groups.Count > 0 && same(groups.Last()[0], e, sorts.Count - 1)) groups.Last().Add(e);
                else groups.Add(new List<Element> { e });
            for (int g = 0; g < groups.Count; g++)
            {
                Element first = groups[g][0];
                for (int i = 0; i < sorts.Count; i++)
                    if (sorts[i].ShowHeader && (g == 0 || !same(groups[g - 1][0], first, i)))
                        rows.Add(new BodyRow(vis.Select((f, k) => k == 0 ? Text(field(sorts[i]), first) : "").ToArray(), false));
                rows.Add(new BodyRow(vis.Select(f => Cell(f, groups[g])).ToArray(), true));
                for (int i = sorts.Count - 1; i >= 0; i--)
                    if (g + 1 == groups.Count || !same(first, groups[g + 1][0], i))
                    {
                        List<Element> level = els.Where(e => same(e, first, i)).ToList();
                        if (sorts[i].ShowFooter) rows.Add(new BodyRow(vis.Select(f => f.DisplayType == ScheduleFieldDisplayType.Totals || f.FieldType == ScheduleFieldType.Count ? Cell(f, level) : "").ToArray(), false));
                        if (sorts[i].ShowBlankLine) rows.Add(new BodyRow(vis.Select(f => "").ToArray(), false));
                    }
            }
            if (Definition.ShowGrandTotal)
                rows.Add(new BodyRow(vis.Select(f => f.DisplayType == ScheduleFieldDisplayType.Totals || f.FieldType == ScheduleFieldType.Count ? Cell(f, els) : "").ToArray(), false));
            return rows;
        }
    }
}
