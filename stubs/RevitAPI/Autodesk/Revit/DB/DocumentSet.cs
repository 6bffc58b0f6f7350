// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DocumentSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DocumentSet : IEnumerable
    {
        readonly List<Document> items = new List<Document>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(Document item) => items.Contains(item);
        public bool Insert(Document item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        public int Erase(Document item) => items.Remove(item) ? 1 : 0;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
