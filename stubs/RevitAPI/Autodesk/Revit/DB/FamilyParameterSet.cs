// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilyParameterSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class FamilyParameterSet : IEnumerable
    {
        readonly List<FamilyParameter> items;
        internal FamilyParameterSet(List<FamilyParameter> items) { this.items = new List<FamilyParameter>(items); }
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public IEnumerator GetEnumerator() => items.GetEnumerator();
    }
}
