// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.RevitCommandId.
namespace Autodesk.Revit.UI
{
    public class RevitCommandId
    {
        RevitCommandId(string name) { Name = name; }
        public string Name { get; }
        public static RevitCommandId LookupCommandId(string name) => new RevitCommandId(name);
        public static RevitCommandId LookupPostableCommandId(PostableCommand postableCommand) => new RevitCommandId(postableCommand.ToString());
    }
}
