// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Connector.
namespace Autodesk.Revit.DB
{
    public class Connector
    {
        public Connector(Element owner, int id, XYZ origin) { Owner = owner; Id = id; Origin = origin; }
        public Element Owner { get; }
        public int Id { get; }
        // Концевой разъём участка коммуникации (0 - начало, 1 - конец) стоит в конце его оси и следует за ней
        public XYZ Origin
        {
            get => ConnectorType == ConnectorType.End && (Id == 0 || Id == 1) && Owner is MEPCurve && Owner.Location is LocationCurve lc ? lc.Curve.GetEndPoint(Id) : origin;
            set => origin = value;
        }
        XYZ origin;
        public Domain Domain { get; set; } = Domain.DomainPiping;
        public ConnectorType ConnectorType { get; set; } = ConnectorType.End;
        public ConnectorSet AllRefs { get; } = new ConnectorSet();
        public MEPSystem MEPSystem => (Owner as MEPCurve)?.MEPSystem;
        public bool IsValidObject => Owner.IsValidObject;
        public ConnectorProfileType Shape { get; set; } = ConnectorProfileType.Round;
        public Transform CoordinateSystem { get; set; } = Transform.Identity;
        public bool IsConnected => AllRefs.Size > 0;
        public void ConnectTo(Connector connector) { AllRefs.Insert(connector); connector.AllRefs.Insert(this); }
    }
}
