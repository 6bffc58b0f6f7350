// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Structure.StructuralFramingUtils.
namespace Autodesk.Revit.DB.Structure
{
    public static class StructuralFramingUtils
    {
        public static void DisallowJoinAtEnd(FamilyInstance familyInstance, int end) => familyInstance.joinAtEnd[end] = false;
    }
}
