// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DefinitionGroups.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public class DefinitionGroups : IEnumerable<DefinitionGroup>
    {
        readonly DefinitionFile file;
        readonly List<DefinitionGroup> items = new List<DefinitionGroup>();
        internal DefinitionGroups(DefinitionFile file) { this.file = file; }
        internal DefinitionGroup Add(string name) { DefinitionGroup g = new DefinitionGroup(file, name); items.Add(g); return g; }
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        [IndexerName("Items")] public DefinitionGroup this[string name] => get_Item(name);
        public DefinitionGroup get_Item(string name) => items.FirstOrDefault(g => g.Name == name);
        public bool Contains(DefinitionGroup definitionGroup) => items.Contains(definitionGroup);
        public DefinitionGroup Create(string name)
        {
            if (this[name] != null) throw new Autodesk.Revit.Exceptions.ArgumentException("A group with this name already exists.");
            DefinitionGroup g = Add(name);
            file.Save();
            return g;
        }
        public IEnumerator<DefinitionGroup> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
