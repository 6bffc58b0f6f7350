// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.IFamilyLoadOptions.
namespace Autodesk.Revit.DB
{
    public interface IFamilyLoadOptions
    {
        bool OnFamilyFound(bool familyInUse, out bool overwriteParameterValues);
        bool OnSharedFamilyFound(Family sharedFamily, bool familyInUse, out FamilySource source, out bool overwriteParameterValues);
    }
}
