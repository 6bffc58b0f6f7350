// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ParameterElement.
namespace Autodesk.Revit.DB
{
    public class ParameterElement : Element
    {
        internal Definition definition;
        public ParameterElement(Document document, Definition definition) : base(document) { this.definition = definition; Name = definition.Name; }
        public InternalDefinition GetDefinition() => definition as InternalDefinition ?? new InternalDefinition(definition.Name, definition.GetDataType());
    }
}
