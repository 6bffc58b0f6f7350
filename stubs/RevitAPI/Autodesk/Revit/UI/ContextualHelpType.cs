// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.ContextualHelpType.
namespace Autodesk.Revit.UI
{
    public enum ContextualHelpType { None, Url, ChmFile, ContextId }
}
