// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ViewSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ViewSet : IEnumerable
    {
        readonly List<View> items = new List<View>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(View item) => items.Contains(item);
        public bool Insert(View item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        public int Erase(View item) => items.Remove(item) ? 1 : 0;
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
