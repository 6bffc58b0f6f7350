// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Wall.
namespace Autodesk.Revit.DB
{
    public class Wall : HostObject
    {
        public Wall(Document document, Curve curve) : base(document) { Location = new LocationCurve(curve); Category = Category.GetCategory(document, BuiltInCategory.OST_Walls); }
        public WallType WallType { get => Document.GetElement(GetTypeId()) as WallType; set => ChangeTypeId(value.Id); }
        public CurtainGrid CurtainGrid { get; set; }
        public ElementId StackedWallOwnerId { get; set; } = ElementId.InvalidElementId;
        public bool Flipped { get; private set; }
        public double Width => WallType?.Width ?? 0;
        public XYZ Orientation
        {
            get
            {
                XYZ d = ((Line)((LocationCurve)Location).Curve).Direction, n = new XYZ(d.Y, -d.X, 0);
                return Flipped ? -n : n;
            }
        }
        public static Wall Create(Document document, Curve curve, ElementId levelId, bool structural) => new Wall(document, curve) { LevelId = levelId };
    }
}
