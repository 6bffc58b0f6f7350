// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.FamilySizeTableErrorInfo.
namespace Autodesk.Revit.DB
{
    public class FamilySizeTableErrorInfo
    {
    }
}
