// Заглушка (stand-in) BrightIdeasSoftware.TreeListView: дерево объектов в колонках; дети — из ChildrenGetter
using System.Collections;
using System.Collections.Generic;

namespace BrightIdeasSoftware
{
    public class TreeListView : ObjectListView
    {
        public delegate IEnumerable ChildrenGetterDelegate(object model);
        public delegate bool CanExpandGetterDelegate(object model);
        public ChildrenGetterDelegate ChildrenGetter { get; set; }
        public CanExpandGetterDelegate CanExpandGetter { get; set; }

        readonly HashSet<object> expanded = new HashSet<object>();
        IEnumerable roots = new object[0];

        public IEnumerable Roots
        {
            get => roots;
            set { roots = value; BuildList(); }
        }

        public bool IsExpanded(object model) => expanded.Contains(model);

        public void Expand(object model)
        {
            if (CanExpandGetter != null && !CanExpandGetter(model)) return;
            if (expanded.Add(model)) BuildList();
        }

        public void Collapse(object model)
        {
            if (expanded.Remove(model)) BuildList();
        }

        protected override IEnumerable<(object, int)> GetRows() => Rows(roots, 0);

        IEnumerable<(object, int)> Rows(IEnumerable models, int level)
        {
            foreach (object m in models)
            {
                yield return (m, level);
                if (expanded.Contains(m) && ChildrenGetter != null)
                    foreach (var r in Rows(ChildrenGetter(m), level + 1)) yield return r;
            }
        }
    }
}
