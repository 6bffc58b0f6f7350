// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class ParameterSet : IEnumerable
    {
        readonly List<Parameter> items;
        public ParameterSet() { items = new List<Parameter>(); }
        internal ParameterSet(List<Parameter> items) { this.items = new List<Parameter>(items); }
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(Parameter item) => items.Contains(item);
        public bool Insert(Parameter item) { if (items.Contains(item)) return false; items.Add(item); return true; }
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
