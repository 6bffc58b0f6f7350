// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IntersectionResultArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class IntersectionResultArray : IEnumerable
    {
        readonly List<IntersectionResult> items = new List<IntersectionResult>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public void Append(IntersectionResult item) => items.Add(item);
        public IntersectionResult this[int index] => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
