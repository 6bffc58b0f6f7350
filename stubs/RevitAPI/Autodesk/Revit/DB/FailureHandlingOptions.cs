// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FailureHandlingOptions.
namespace Autodesk.Revit.DB
{
    public class FailureHandlingOptions
    {
        IFailuresPreprocessor preprocessor;
        bool clearAfterRollback, forcedModal = true;
    }
}
