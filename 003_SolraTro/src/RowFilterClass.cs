using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace SolraTro
{
    /// <summary>
    /// Строка дерева фильтра/условия: группа И/ИЛИ или условие "параметр - условие - значение".
    /// Хранится в XML (XmlSerializer), поэтому нужен конструктор без параметров
    /// </summary>
    [System.Serializable]
    public class RowFilterClass
    {
        public string name { get; set; }
        public string Filter { get; set; }
        public string NamePar { get; set; }
        public string Condition { get; set; }
        public string Value { get; set; }
        public TypeRowFilter typeRowFilter { get; set; }
        public List<RowFilterClass> Children { get; set; } = new List<RowFilterClass>();
        public bool checkTest { get; set; }

        public RowFilterClass() { }

        public RowFilterClass(string filter, string namePar, string cond, string value, TypeRowFilter typeRowFilter)
        {
            Filter = filter;
            NamePar = namePar;
            Condition = cond;
            Value = value;
            this.typeRowFilter = typeRowFilter;
        }

        /// <summary>
        /// Копия всего дерева
        /// </summary>
        public RowFilterClass Copy()
        {
            RowFilterClass copy = (RowFilterClass)MemberwiseClone();
            copy.Children = Children.Select(x => x.Copy()).ToList();
            return copy;
        }

        /// <summary>
        /// Все условия дерева
        /// </summary>
        public void GetAllConditions(RowFilterClass row, ref List<RowFilterClass> ListAllConditions)
        {
            if (row.typeRowFilter == TypeRowFilter.condition) ListAllConditions.Add(row);
            foreach (var child in row.Children)
                GetAllConditions(child, ref ListAllConditions);
        }

        public void AddBranch(RowFilterClass row, FrmCreateFilters f1, TypeRowFilter type)
        {
            if (type == TypeRowFilter.filterAnd) row.Children.Add(new RowFilterClass("И", "", "", "", type));
            else if (type == TypeRowFilter.filterOr) row.Children.Add(new RowFilterClass("ИЛИ", "", "", "", type));
            else row.Children.Add(new RowFilterClass("", "", "=", "", type));
            HelpRowFilterTreeView.UpdateTree(f1);
        }

        /// <summary>
        /// Условие по параметру выбранного в модели элемента: имя и значение параметра из списка
        /// </summary>
        public void AddBranchByElement(RowFilterClass row, FrmCreateFilters f1, TypeRowFilter type, Document doc, UIDocument uidoc)
        {
            Element el;
            try
            {
                el = doc.GetElement(uidoc.Selection.PickObject(ObjectType.Element, TR.GT("Выберите элемент")));
            }
            catch
            {
                return;
            }
            FrmSelectElForPar frm = new FrmSelectElForPar(el);
            if (frm.ShowDialog() != DialogResult.OK || frm.dgv1.SelectedRows.Count == 0) return;
            DataGridViewRow r = frm.dgv1.SelectedRows[0];
            row.Children.Add(new RowFilterClass("", r.Cells[0].Value as string, "=", r.Cells[1].Value as string, type));
            HelpRowFilterTreeView.UpdateTree(f1);
        }

        /// <summary>
        /// И меняется на ИЛИ и наоборот
        /// </summary>
        public void ChengeOrAnd(RowFilterClass row, FrmCreateFilters f1)
        {
            bool and = row.typeRowFilter == TypeRowFilter.filterAnd;
            row.typeRowFilter = and ? TypeRowFilter.filterOr : TypeRowFilter.filterAnd;
            row.Filter = and ? "ИЛИ" : "И";
            HelpRowFilterTreeView.UpdateTree(f1);
        }

        /// <summary>
        /// Удаление строки вместе с её ветвью
        /// </summary>
        public void DeleteNode(RowFilterClass row, FrmCreateFilters f1)
        {
            if (!f1.ListRowFilterClass.Remove(row))
                foreach (var root in f1.ListRowFilterClass)
                    RemoveChild(root, row);
            HelpRowFilterTreeView.UpdateTree(f1);
        }

        static bool RemoveChild(RowFilterClass parent, RowFilterClass row)
        {
            return parent.Children.Remove(row) || parent.Children.Any(x => RemoveChild(x, row));
        }
    }

    /// <summary>
    /// Условия строк: значение - нужно ли для условия значение
    /// </summary>
    public static class Conditions
    {
        public static Dictionary<string, bool> dict = new Dictionary<string, bool>
        {
            { "=", true }, { "≠", true }, { ">", true }, { ">=", true }, { "<", true }, { "<=", true },
            { "Содержит", true }, { "Не содержит", true }, { "Начинается с", true }, { "Не начинается с", true },
            { "Заканчивается на", true }, { "Не заканчивается на", true }, { "Значение в списке", true }, { "Нет значения в списке", true },
            { "Существует", false }, { "Имеет значение", false }, { "Без значения", false }
        };
    }

    public static class HelpRowFilterTreeView
    {
        /// <summary>
        /// Дерево формы строится заново и раскрывается полностью
        /// </summary>
        public static void UpdateTree(FrmCreateFilters f1)
        {
            f1.treeListView.Roots = f1.ListRowFilterClass;
            foreach (var root in f1.ListRowFilterClass)
                ContexMenuHelper.ExpandAllNodes(root, f1.treeListView);
        }
    }
}
