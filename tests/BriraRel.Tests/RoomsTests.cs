using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Xunit;
using static BriraRel.Tests.H;

namespace BriraRel.Tests
{
    /// <summary>
    /// Помещения: квартирография, удаление неразмещенных помещений, развертки
    /// </summary>
    public class RoomsTests
    {
        readonly Document doc = new Document();
        readonly Level level;

        public RoomsTests()
        {
            level = Level.Create(doc, 0);
            level.Name = "Этаж 1";
        }

        // площадь в м² -> внутренние единицы (фут²)
        static double Ft2(double m2) => m2 * 1000000 / 92903.04;

        Room FlatRoom(string flat, int type, double x1)
        {
            Room r = Room(doc, level, flat + "." + type, 0, 0, x1, 1000);
            foreach (string p in new[] { "Кв_Площадь округл", "Кв_Площадь с коэфф", "Кв_Жилая", "Кв_Квартиры", "Кв_Общая" })
                Par(r, p, StorageType.Double, 0.0);
            Par(r, "Кв_Номер", StorageType.String, flat);
            Par(r, "Кв_Тип", StorageType.Integer, type);
            Par(r, "Кв_Комнат", StorageType.Integer, 0);
            return r;
        }

        [Fact]
        public void Flats_SumsFlatAreasWithCoefficientsIntoEveryRoomOfFlat()
        {
            Room living = FlatRoom("1", 1, 20000), kitchen = FlatRoom("1", 2, 10000), balcony = FlatRoom("1", 4, 5000), other = FlatRoom("2", 1, 12345);
            Flats cmd = Set(new Flats(), "doc", doc);
            Set(cmd, "f1", new FlatsFrm(new List<string> { level.Name }, doc));
            // то, что Ok_Click берет из настроек и окна (сам Ok_Click проверяет уровень через System.Windows.MessageBox - WPF, под Mono не загружается)
            string[] fields = { "parameterRoomNumber", "Кв_Номер", "parameterRoundArea", "Кв_Площадь округл", "parameterRoundCoeffArea", "Кв_Площадь с коэфф", "parameterTypeRoom", "Кв_Тип",
                "parameterLiveRoomArea", "Кв_Жилая", "parameterFlatArea", "Кв_Квартиры", "parameterTotalArea", "Кв_Общая", "parameterCountLiveRoom", "Кв_Комнат" };
            for (int i = 0; i < fields.Length; i += 2) Set(cmd, fields[i], fields[i + 1]);
            Set(cmd, "stoOkrug", true); Set(cmd, "coeffLife", 1.0); Set(cmd, "coeffNotLife", 1.0); Set(cmd, "coeffBalkon", 0.3);

            Run(() => typeof(Flats).GetMethod("MainWork", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(cmd, new object[] { new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Rooms).ToElements(), level }));

            // квартира 1: жилая 20, квартира 20 + 10, общая с балконом 30 + 5 * 0,3
            foreach (Room r in new[] { living, kitchen, balcony })
            {
                Assert.Equal(1, r.LookupParameter("Кв_Комнат").AsInteger());
                Assert.Equal(Ft2(20), r.LookupParameter("Кв_Жилая").AsDouble(), 6);
                Assert.Equal(Ft2(30), r.LookupParameter("Кв_Квартиры").AsDouble(), 6);
                Assert.Equal(Ft2(31.5), r.LookupParameter("Кв_Общая").AsDouble(), 6);
            }
            Assert.Equal(Ft2(1.5), balcony.LookupParameter("Кв_Площадь с коэфф").AsDouble(), 6);
            Assert.Equal(Ft2(12.35), other.LookupParameter("Кв_Площадь округл").AsDouble(), 6);
        }

        [Fact]
        public void BSMath_RoundsHalvesAwayFromZero()
        {
            Assert.Equal(2.35, BSMath.Round(2.345, 2));
            Assert.Equal(-2.35, BSMath.Round(-2.345, 2));
            Assert.Equal(12.3, BSMath.Round(12.25 + 0.0001, 1));
        }

        [Fact]
        public void DeleteRooms_RemovesOnlyRoomsAndAreasWithoutArea()
        {
            Room placed = Room(doc, level, "1", 0, 0, 3000, 3000);
            Room unplaced = new Room(doc) { Number = "2" };
            Room notEnclosed = Room(doc, level, "3", 0, 0, 3000, 3000);
            notEnclosed.Area = 0;

            Assert.Equal(new[] { 2, 0 }, DeleteRooms.DeleteNotPlaced(doc));
            Assert.True(placed.IsValidObject);
            Assert.False(unplaced.IsValidObject);
            Assert.False(notEnclosed.IsValidObject);
            Assert.Equal(new[] { 0, 0 }, DeleteRooms.DeleteNotPlaced(doc));
        }

        [Fact]
        public void CreateSections_SectionPerStraightSideLookingFromRoomAtWall()
        {
            new ViewFamilyType(doc, ViewFamily.Section) { Name = "Разрез" };
            Room room = Room(doc, level, "101", 0, 0, 4000, 3000, 2700);

            List<ViewSection> sections = CreateSections.CreateRoomSections(doc, new RoomInfo(room, null, doc));

            Assert.Equal(new[] { "Развертка 101-1", "Развертка 101-2", "Развертка 101-3", "Развертка 101-4" }, sections.Select(x => x.Name));
            // первый участок - нижняя сторона (0,0)-(4000,0): вид изнутри (сверху по плану) на стену, к наблюдателю - +Y
            ViewSection s = sections[0];
            Assert.True(s.ViewDirection.IsAlmostEqualTo(XYZ.BasisY));
            Assert.True(s.Origin.IsAlmostEqualTo(new XYZ(2000 * mm, 0, 0)));
            Assert.Equal(4000 * mm, s.CropBox.Max.X - s.CropBox.Min.X, 6);
            Assert.Equal(2700 * mm, s.CropBox.Max.Y, 6);
        }
    }
}
