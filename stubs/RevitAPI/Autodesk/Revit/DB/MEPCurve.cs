// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.MEPCurve.
using System.Linq;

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

        // Разрыв в точке: новый участок от начала до точки, исходный - от точки до конца. Разъём начала исходного
        // переходит в точку разрыва, разъём начала нового участка получает соединения прежнего
        internal ElementId Break(XYZ point)
        {
            Line line = (Line)((LocationCurve)Location).Curve;
            XYZ p = line.Project(point).XYZPoint;
            Line first = Line.CreateBound(line.GetEndPoint(0), p), second = Line.CreateBound(p, line.GetEndPoint(1));
            Connector start = ConnectorManager.Connectors.Cast<Connector>().FirstOrDefault(c => c.Origin.IsAlmostEqualTo(line.GetEndPoint(0)));
            MEPCurve part = (MEPCurve)CopyTo(Document);
            ((LocationCurve)Location).Curve = second;
            part.Location = new LocationCurve(first);
            if (start != null)
            {
                Connector front = part.ConnectorManager.Lookup(start.Id);
                foreach (Connector r in start.AllRefs.Cast<Connector>().ToList()) { start.AllRefs.Erase(r); r.AllRefs.Erase(start); front.ConnectTo(r); }
            }
            return part.Id;
        }
        // Копия получает свои концевые разъёмы, ни с чем не соединённые
        internal override void AfterCopy()
        {
            ConnectorSet source = ConnectorManager.Connectors;
            ConnectorManager = new ConnectorManager();
            foreach (Connector c in source.Cast<Connector>().Where(x => x.ConnectorType == ConnectorType.End))
                ConnectorManager.Connectors.Insert(new Connector(this, c.Id, c.Origin) { Domain = c.Domain, Shape = c.Shape });
        }

        // Размер (RBS_CALCULATED_SIZE) в мм: круглого сечения - "100 мм", прямоугольного - "300x200"
        internal override Parameter BuiltIn(BuiltInParameter id) =>
            id == BuiltInParameter.RBS_CALCULATED_SIZE ? Tied(id, StorageType.String, e =>
            {
                MEPCurve c = (MEPCurve)e;
                return c.Diameter > 0 ? System.Math.Round(c.Diameter * 304.8) + " мм" : System.Math.Round(c.Width * 304.8) + "x" + System.Math.Round(c.Height * 304.8);
            }) : base.BuiltIn(id);
    }
}
