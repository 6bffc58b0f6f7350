// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Electrical.CableTrayType.
namespace Autodesk.Revit.DB.Electrical
{
    public class CableTrayType : MEPCurveType
    {
        public CableTrayType(Document document) : base(document) { }
    }
}
