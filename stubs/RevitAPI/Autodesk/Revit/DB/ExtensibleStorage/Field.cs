// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExtensibleStorage.Field.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class Field
    {
        internal Field(Schema schema, string name, Type valueType) { Schema = schema; FieldName = name; ValueType = valueType; }
        public Schema Schema { get; }
        public string FieldName { get; }
        public Type ValueType { get; }
    }
}
