// Заглушка (stand-in) типа Revit API Autodesk.Revit.DB.Level.
namespace Autodesk.Revit.DB
{
    public class Level : Element
    {
        public Level(Document document) : base(document) { Category = Category.GetCategory(document, BuiltInCategory.OST_Levels); }
        public double Elevation { get; set; }
        public double ProjectElevation => Elevation;
        public static Level Create(Document document, double elevation) => new Level(document) { Elevation = elevation, Name = "Уровень " + (elevation * 304.8).ToString("0") };
    }
}
