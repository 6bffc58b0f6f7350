// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SharedParameterElement.
using System;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public class SharedParameterElement : ParameterElement
    {
        public SharedParameterElement(Document document, Definition definition, Guid guid) : base(document, definition) { GuidValue = guid; }
        public Guid GuidValue { get; }
        public static SharedParameterElement Lookup(Document document, Guid guid) => document.Elements.OfType<SharedParameterElement>().FirstOrDefault(s => s.GuidValue == guid);
        public static SharedParameterElement Create(Document document, ExternalDefinition sharedParameterDefinition) =>
            Lookup(document, sharedParameterDefinition.GUID) ?? new SharedParameterElement(document, sharedParameterDefinition, sharedParameterDefinition.GUID);
    }
}
