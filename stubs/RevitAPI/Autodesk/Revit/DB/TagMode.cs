// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.TagMode.
namespace Autodesk.Revit.DB
{
    public enum TagMode { TM_ADDBY_CATEGORY, TM_ADDBY_MULTICATEGORY, TM_ADDBY_MATERIAL }
}
