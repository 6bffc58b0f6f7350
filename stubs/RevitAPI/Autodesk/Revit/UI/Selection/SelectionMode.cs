// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Selection.SelectionMode (имя из кода частей).
namespace Autodesk.Revit.UI.Selection
{
    public enum SelectionMode { Add, Remove, Replace }
}
