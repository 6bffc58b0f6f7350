// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExtensibleStorage.Schema.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    // Схемы живут в памяти процесса, как в сеансе Revit
    public class Schema
    {
        static readonly Dictionary<Guid, Schema> schemas = new Dictionary<Guid, Schema>();
        internal readonly List<Field> fields = new List<Field>();
        internal Schema(Guid guid, string name, AccessLevel read, AccessLevel write) { GUID = guid; SchemaName = name; ReadAccessLevel = read; WriteAccessLevel = write; }
        public Guid GUID { get; }
        public string SchemaName { get; }
        public AccessLevel ReadAccessLevel { get; }
        public AccessLevel WriteAccessLevel { get; }
        public bool IsValidObject => true;
        public Field GetField(string fieldName) => fields.FirstOrDefault(f => f.FieldName == fieldName);
        public IList<Field> ListFields() => fields.ToList();
        public static Schema Lookup(Guid guid) => schemas.TryGetValue(guid, out Schema s) ? s : null;
        public static IList<Schema> ListSchemas() => schemas.Values.ToList();
        internal static void Register(Schema schema) => schemas[schema.GUID] = schema;
        internal static void Unregister(Schema schema) => schemas.Remove(schema.GUID);
    }
}
