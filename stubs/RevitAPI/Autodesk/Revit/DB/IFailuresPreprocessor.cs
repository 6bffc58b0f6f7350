// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IFailuresPreprocessor.
namespace Autodesk.Revit.DB
{
    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
