// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.IExternalCommand.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
