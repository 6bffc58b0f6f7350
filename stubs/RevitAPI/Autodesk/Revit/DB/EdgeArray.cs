// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.EdgeArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class EdgeArray : IEnumerable
    {
        readonly List<Edge> items = new List<Edge>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public void Append(Edge item) => items.Add(item);
        public Edge get_Item(int index) => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
