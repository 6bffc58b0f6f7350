// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DefinitionGroup.
namespace Autodesk.Revit.DB
{
    public class DefinitionGroup
    {
        internal DefinitionGroup(DefinitionFile file, string name) { Name = name; Definitions = new Definitions(file, this); }
        public string Name { get; }
        public Definitions Definitions { get; }
    }
}
