// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FailureProcessingResult.
namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue, ProceedWithRollBack, ProceedWithCommit, WaitForUserInput }
}
