// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExtensibleStorage.Entity.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    // Значения полей; на элементе хранится копия (Element.SetEntity/GetEntity)
    public class Entity
    {
        readonly Dictionary<string, object> values;
        public Entity() { values = new Dictionary<string, object>(); }
        public Entity(Schema schema) : this() { Schema = schema; }
        public Entity(Guid guid) : this(Schema.Lookup(guid)) { }
        public Entity(Entity other) { Schema = other.Schema; values = new Dictionary<string, object>(other.values); }
        public Schema Schema { get; }
        public bool IsValid() => Schema != null;
        public bool IsValidObject => true;

        Field Check(string fieldName)
        {
            if (Schema == null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("The entity is not valid.");
            return Schema.GetField(fieldName) ?? throw new Autodesk.Revit.Exceptions.ArgumentException("The field does not exist: " + fieldName);
        }
        public FieldType Get<FieldType>(string fieldName)
        {
            Check(fieldName);
            if (values.TryGetValue(fieldName, out object v)) return (FieldType)v;
            return typeof(FieldType) == typeof(string) ? (FieldType)(object)"" : default(FieldType);
        }
        public FieldType Get<FieldType>(Field field) => Get<FieldType>(field.FieldName);
        public FieldType Get<FieldType>(string fieldName, ForgeTypeId unitTypeId) => Get<FieldType>(fieldName);
        public FieldType Get<FieldType>(Field field, ForgeTypeId unitTypeId) => Get<FieldType>(field.FieldName);
        public void Set<FieldType>(string fieldName, FieldType value)
        {
            Field f = Check(fieldName);
            if (f.ValueType != typeof(FieldType)) throw new Autodesk.Revit.Exceptions.ArgumentException("The value type does not match the field: " + fieldName);
            values[fieldName] = value;
        }
        public void Set<FieldType>(Field field, FieldType value) => Set(field.FieldName, value);
        public void Set<FieldType>(string fieldName, FieldType value, ForgeTypeId unitTypeId) => Set(fieldName, value);
        public void Set<FieldType>(Field field, FieldType value, ForgeTypeId unitTypeId) => Set(field.FieldName, value);
        public void Clear(string fieldName) => values.Remove(fieldName);
    }
}
