// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MEPCurveType.
namespace Autodesk.Revit.DB
{
    public class MEPCurveType : ElementType
    {
        public MEPCurveType(Document document) : base(document) { }
        public ConnectorProfileType Shape { get; set; } = ConnectorProfileType.Round;
    }
}
