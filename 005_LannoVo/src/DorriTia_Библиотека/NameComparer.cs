using System.Collections.Generic;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Сравнение имён с числами по значению: "Этаж 2" раньше "Этаж 10"
    /// </summary>
    public class NameComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            if (x == null || y == null) return string.Compare(x, y);
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i, sj = j;
                    while (i < x.Length && char.IsDigit(x[i])) i++;
                    while (j < y.Length && char.IsDigit(y[j])) j++;
                    string nx = x.Substring(si, i - si).TrimStart('0'), ny = y.Substring(sj, j - sj).TrimStart('0');
                    // число длиннее - больше, при равной длине сравниваем цифры
                    int c = nx.Length != ny.Length ? nx.Length.CompareTo(ny.Length) : string.CompareOrdinal(nx, ny);
                    if (c != 0) return c;
                }
                else
                {
                    int c = string.Compare(x[i].ToString(), y[j].ToString(), System.StringComparison.CurrentCultureIgnoreCase);
                    if (c != 0) return c;
                    i++;
                    j++;
                }
            }
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
