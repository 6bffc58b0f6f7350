// Заглушка (stand-in) типа Revit API Autodesk.Revit.UI.IExternalCommandAvailability.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public interface IExternalCommandAvailability
    {
        bool IsCommandAvailable(UIApplication applicationData, CategorySet selectedCategories);
    }
}
