// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FaceArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FaceArray : IEnumerable
    {
        readonly List<Face> items = new List<Face>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public void Append(Face item) => items.Add(item);
        public Face get_Item(int index) => items[index];
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
