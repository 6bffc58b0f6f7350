// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CategoryNameMap.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class CategoryNameMap : IEnumerable
    {
        readonly SortedDictionary<string, Category> items = new SortedDictionary<string, Category>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(string key) => items.ContainsKey(key);
        public bool Insert(string key, Category item) { if (items.ContainsKey(key)) return false; items[key] = item; return true; }
        public Category get_Item(string key) => items.TryGetValue(key, out Category c) ? c : null;
        public IEnumerator GetEnumerator() => items.Values.GetEnumerator();
    }
}
