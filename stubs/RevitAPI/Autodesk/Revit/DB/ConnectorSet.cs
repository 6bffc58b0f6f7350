// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ConnectorSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ConnectorSet : IEnumerable
    {
        readonly List<Connector> items = new List<Connector>();
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(Connector item) => items.Contains(item);
        public bool Insert(Connector item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        public int Erase(Connector item) => items.Remove(item) ? 1 : 0;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
