// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Definitions.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public class Definitions : IEnumerable<Definition>
    {
        readonly DefinitionFile file;
        readonly DefinitionGroup group;
        readonly List<Definition> items = new List<Definition>();
        internal Definitions(DefinitionFile file, DefinitionGroup group) { this.file = file; this.group = group; }
        internal Definition Add(ExternalDefinitionCreationOptions option) { Definition d = new ExternalDefinition(option, group); items.Add(d); return d; }
        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        [IndexerName("Items")] public Definition this[string name] => get_Item(name);
        public Definition get_Item(string name) => items.FirstOrDefault(d => d.Name == name);
        public bool Contains(Definition definition) => items.Contains(definition);

        // Новый общий параметр записывается в файл
        public Definition Create(ExternalDefinitionCreationOptions option)
        {
            if (this[option.Name] != null) throw new Autodesk.Revit.Exceptions.ArgumentException("A parameter with this name already exists in the group.");
            Definition d = Add(option);
            file.Save();
            return d;
        }
        public IEnumerator<Definition> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
