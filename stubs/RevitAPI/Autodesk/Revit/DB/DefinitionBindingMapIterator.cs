// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DefinitionBindingMapIterator.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public class DefinitionBindingMapIterator
    {
        readonly List<KeyValuePair<Definition, Binding>> items;
        int index = -1;
        internal DefinitionBindingMapIterator(List<KeyValuePair<Definition, Binding>> items) { this.items = items; }
        public bool MoveNext() => ++index < items.Count;
        public void Reset() => index = -1;
        public Definition Key => items[index].Key;
        public object Current => items[index].Value;
    }
}
