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

        // Размер (RBS_CALCULATED_SIZE) в мм: круглого сечения - "100 мм", прямоугольного - "300x200"
        internal override Parameter BuiltIn(BuiltInParameter id) =>
            id == BuiltInParameter.RBS_CALCULATED_SIZE ? Tied(id, StorageType.String, e =>
            {
                MEPCurve c = (MEPCurve)e;
                return c.Diameter > 0 ? System.Math.Round(c.Diameter * 304.8) + " мм" : System.Math.Round(c.Width * 304.8) + "x" + System.Math.Round(c.Height * 304.8);
            }) : base.BuiltIn(id);
    }
}
