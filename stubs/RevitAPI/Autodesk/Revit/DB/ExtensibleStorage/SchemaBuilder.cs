// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExtensibleStorage.SchemaBuilder.
using System;
using System.Collections.Generic;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class SchemaBuilder
    {
        readonly Guid guid;
        readonly List<FieldBuilder> fields = new List<FieldBuilder>();
        string name = "";
        AccessLevel read = AccessLevel.Public, write = AccessLevel.Public;
        public SchemaBuilder(Guid guid) { this.guid = guid; }
        public SchemaBuilder SetSchemaName(string schemaName) { name = schemaName; return this; }
        public SchemaBuilder SetReadAccessLevel(AccessLevel readAccessLevel) { read = readAccessLevel; return this; }
        public SchemaBuilder SetDocumentation(string documentation) => this;
        public FieldBuilder AddSimpleField(string fieldName, Type fieldType) { FieldBuilder f = new FieldBuilder(fieldName, fieldType); fields.Add(f); return f; }
        public Schema Finish()
        {
            if (Schema.Lookup(guid) != null) throw new Autodesk.Revit.Exceptions.InvalidOperationException("A schema with this GUID already exists.");
            Schema s = new Schema(guid, name, read, write);
            foreach (FieldBuilder f in fields) s.fields.Add(new Field(s, f.Name, f.Type));
            Schema.Register(s);
            return s;
        }
    }
}
