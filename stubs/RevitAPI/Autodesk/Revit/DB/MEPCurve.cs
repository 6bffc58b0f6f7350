// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MEPCurve.
namespace Autodesk.Revit.DB
{
    public class MEPCurve : Element
    {
        public MEPCurve(Document document) : base(document) { }
        public ConnectorManager ConnectorManager { get; private set; } = new ConnectorManager();
        public MEPSystem MEPSystem { get; set; }
        public double Diameter { get; set; }
        public double Width { get; set; }
        public double Height { get; set; }
        public Level ReferenceLevel { get => Document.GetElement(LevelId) as Level; set => LevelId = value.Id; }

        // Разрыв в точке: исходный участок до точки, новый - от точки до конца
        internal ElementId Break(XYZ point)
        {
            Line line = (Line)((LocationCurve)Location).Curve;
            MEPCurve part = (MEPCurve)CopyTo(Document);
            XYZ p = line.Project(point).XYZPoint;
            ((LocationCurve)Location).Curve = Line.CreateBound(line.GetEndPoint(0), p);
            part.Location = new LocationCurve(Line.CreateBound(p, line.GetEndPoint(1)));
            return part.Id;
        }
        internal override void AfterCopy() => ConnectorManager = new ConnectorManager();
    }
}
