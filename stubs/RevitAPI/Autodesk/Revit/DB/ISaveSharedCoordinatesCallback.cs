// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.ISaveSharedCoordinatesCallback.
namespace Autodesk.Revit.DB
{
    public interface ISaveSharedCoordinatesCallback
    {
        SaveModifiedLinksOptions GetSaveModifiedLinksOption(RevitLinkType link);
    }
}
