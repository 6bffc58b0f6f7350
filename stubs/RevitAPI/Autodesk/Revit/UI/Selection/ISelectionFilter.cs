// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.Selection.ISelectionFilter.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI.Selection
{
    public interface ISelectionFilter
    {
        bool AllowElement(Element elem);
        bool AllowReference(Reference reference, XYZ position);
    }
}
