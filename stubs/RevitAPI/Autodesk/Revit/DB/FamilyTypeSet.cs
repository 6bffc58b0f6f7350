// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyTypeSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FamilyTypeSet : IEnumerable
    {
        readonly List<FamilyType> items;
        internal FamilyTypeSet(List<FamilyType> items) { this.items = new List<FamilyType>(items); }
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
