// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ReferenceArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ReferenceArray : IEnumerable
    {
        readonly List<Reference> items = new List<Reference>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public void Append(Reference item) => items.Add(item);
        public Reference get_Item(int index) => items[index];
        public void Clear() => items.Clear();
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
