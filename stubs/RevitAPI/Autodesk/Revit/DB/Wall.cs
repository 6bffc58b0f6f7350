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
        // Стена типа на уровне: зависимость снизу, смещение и неприсоединенная высота - параметрами, как у стен Revit
        public static Wall Create(Document document, Curve curve, ElementId wallTypeId, ElementId levelId, double height, double offset, bool flip, bool structural)
        {
            Wall wall = new Wall(document, curve) { LevelId = levelId, Flipped = flip };
            wall.ChangeTypeId(wallTypeId);
            new Parameter(wall, BuiltInParameter.WALL_BASE_CONSTRAINT, StorageType.ElementId).Set(levelId);
            new Parameter(wall, BuiltInParameter.WALL_BASE_OFFSET, StorageType.Double).Set(offset);
            new Parameter(wall, BuiltInParameter.WALL_USER_HEIGHT_PARAM, StorageType.Double).Set(height);
            new Parameter(wall, BuiltInParameter.CURVE_ELEM_LENGTH, StorageType.Double) { IsReadOnly = true }.value = curve.Length;
            new Parameter(wall, BuiltInParameter.HOST_AREA_COMPUTED, StorageType.Double) { IsReadOnly = true }.value = curve.Length * height;
            return wall;
        }
    }
}
