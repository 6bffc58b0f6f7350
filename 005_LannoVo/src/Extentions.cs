using System.Windows;
using System.Windows.Media;

namespace LannoVo
{
    public static class Extentions
    {
        /// <summary>
        /// Все потомки типа T в визуальном дереве (в глубину)
        /// </summary>
        public static IEnumerable<T> FindVisualChildren<T>(DependencyObject parent) where T : DependencyObject
        {
            if (parent == null) yield break;
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                DependencyObject child = VisualTreeHelper.GetChild(parent, i);
                if (child is T t) yield return t;
                foreach (T c in FindVisualChildren<T>(child)) yield return c;
            }
        }
    }
}
