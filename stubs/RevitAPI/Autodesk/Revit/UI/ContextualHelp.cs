// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ContextualHelp.
namespace Autodesk.Revit.UI
{
    public class ContextualHelp
    {
        public ContextualHelp(ContextualHelpType helpType, string helpPath) { HelpType = helpType; HelpPath = helpPath; }
        public ContextualHelpType HelpType { get; }
        public string HelpPath { get; }
    }
}
