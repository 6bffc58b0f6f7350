// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.DetachFromCentralOption.
namespace Autodesk.Revit.DB
{
    public enum DetachFromCentralOption { DoNotDetach, DetachAndPreserveWorksets, DetachAndDiscardWorksets, ClearTransmittedSaveAsNewCentral, DoNothing }
}
