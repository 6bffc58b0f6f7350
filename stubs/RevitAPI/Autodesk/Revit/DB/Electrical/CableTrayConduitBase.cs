// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Electrical.CableTrayConduitBase.
namespace Autodesk.Revit.DB.Electrical
{
    public class CableTrayConduitBase : MEPCurve
    {
        public CableTrayConduitBase(Document document) : base(document) { }
    }
}
