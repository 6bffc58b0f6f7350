// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.BindingMap.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Autodesk.Revit.DB
{
    public class BindingMap : DefinitionBindingMap
    {
        readonly Document document;
        readonly List<KeyValuePair<Definition, Binding>> items = new List<KeyValuePair<Definition, Binding>>();
        internal BindingMap(Document document) { this.document = document; }

        public int Size => items.Count;
        public bool IsEmpty => items.Count == 0;
        public bool Contains(Definition key) => items.Any(i => i.Key.Name == key.Name);
        public override Binding this[Definition key] => get_Item(key);
        public Binding get_Item(Definition key) => items.FirstOrDefault(i => i.Key.Name == key.Name).Value;
        public bool Insert(Definition key, Binding item) => !Contains(key) && ReInsert(key, item);
        public bool Insert(Definition key, Binding item, ForgeTypeId groupTypeId) => Insert(key, item);
        public bool Insert(Definition key, Binding item, BuiltInParameterGroup parameterGroup) => Insert(key, item);
        public bool ReInsert(Definition key, Binding item, ForgeTypeId groupTypeId) => ReInsert(key, item);
        public bool ReInsert(Definition key, Binding item, BuiltInParameterGroup parameterGroup) => ReInsert(key, item);

        // Привязка параметра к категориям: элементы (экземпляры или типы) этих категорий получают параметр
        public bool ReInsert(Definition key, Binding item)
        {
            Guid guid = (key as ExternalDefinition)?.GUID ?? Guid.Empty;
            InternalDefinition def = items.FirstOrDefault(i => i.Key.Name == key.Name).Key as InternalDefinition
                ?? new InternalDefinition(key.Name, key.GetDataType()) { GroupTypeId = key.GroupTypeId };
            items.RemoveAll(i => i.Key.Name == key.Name);
            items.Add(new KeyValuePair<Definition, Binding>(def, item));
            CategorySet cats = ((ElementBinding)item).Categories;
            foreach (Element e in document.Elements.ToList())
                if (e.Category != null && cats.Contains(e.Category) && (e is ElementType) == (item is TypeBinding) && e.get_Parameter(def) == null)
                    new Parameter(e, def, StorageOf(def.GetDataType()), guid);
            return true;
        }
        public bool Remove(Definition key) => items.RemoveAll(i => i.Key.Name == key.Name) > 0;
        public DefinitionBindingMapIterator ForwardIterator() => new DefinitionBindingMapIterator(items.ToList());

        internal static StorageType StorageOf(ForgeTypeId spec) =>
            spec == SpecTypeId.String.Text ? StorageType.String : spec == SpecTypeId.Int.Integer || spec == SpecTypeId.Boolean.YesNo ? StorageType.Integer
            : spec == SpecTypeId.Reference.Image ? StorageType.ElementId : StorageType.Double;
    }
}
