// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ElementSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ElementSet : IEnumerable
    {
        readonly List<Element> items = new List<Element>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Insert(Element element) { if (items.Contains(element)) return false; items.Add(element); return true; }
        public bool Contains(Element element) => items.Contains(element);
        public int Erase(Element element) => items.Remove(element) ? 1 : 0;
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
