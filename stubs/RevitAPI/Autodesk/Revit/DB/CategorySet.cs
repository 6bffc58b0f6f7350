// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.CategorySet.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class CategorySet : IEnumerable
    {
        readonly List<Category> items = new List<Category>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Insert(Category item) { if (Contains(item)) return false; items.Add(item); return true; }
        public bool Contains(Category item) => items.Any(c => c.Id == item.Id);
        public int Erase(Category item) => items.RemoveAll(c => c.Id == item.Id);
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
