// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ExtensibleStorage.FieldBuilder.
using System;

namespace Autodesk.Revit.DB.ExtensibleStorage
{
    public class FieldBuilder
    {
        internal FieldBuilder(string name, Type type) { Name = name; Type = type; }
        internal string Name { get; }
        internal Type Type { get; }
        public FieldBuilder SetSpec(ForgeTypeId specTypeId) => this;
        public FieldBuilder SetDocumentation(string documentation) => this;
    }
}
