// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.SaveModifiedLinksOptions.
namespace Autodesk.Revit.DB
{
    public enum SaveModifiedLinksOptions { SaveLinks, DoNotSaveLinks }
}
