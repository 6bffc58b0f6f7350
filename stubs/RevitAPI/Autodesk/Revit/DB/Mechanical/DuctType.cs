// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Mechanical.DuctType.
namespace Autodesk.Revit.DB.Mechanical
{
    public class DuctType : MEPCurveType
    {
        public DuctType(Document document) : base(document) { }
    }
}
