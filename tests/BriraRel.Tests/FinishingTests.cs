using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using Autodesk.Revit.UI;
using Xunit;
using static BriraRel.Tests.H;

namespace BriraRel.Tests
{
    /// <summary>
    /// Отделка: создание отделки, запись номера помещения, сбор списка помещений, ведомость, менеджер, плинтус
    /// </summary>
    public class FinishingTests
    {
        readonly Document doc = new Document();
        readonly Level level;
        readonly Setting setting = new Setting
        {
            parType = "Тип отделки", parWallTypeValue = "Стены", parFloorTypeValue = "Полы", parCeilingTypeValue = "Потолки", parUnCeilingTypeValue = "Запотолок",
            parWallParamForValue = "Номер помещения", parFloorParamForValue = "Номер помещения", parCeilingParamForValue = "Номер помещения", parNumberOrNameRoom = "Номер"
        };
        readonly WallType brick, plaster;

        public FinishingTests()
        {
            level = Level.Create(doc, 0);
            brick = WallType(doc, "Кирпич 250", 250);
            plaster = WallType(doc, "Штукатурка 20", 20, "Тип отделки", "Стены");
            Par(plaster, "Описание", StorageType.String, "Штукатурка, окраска");
        }

        // отделочная стена помещения с записанным номером помещения
        Wall Finish(string room, double x0, double y0, double x1, double y1, double height = 2500)
        {
            Wall w = Wall(doc, plaster, level, x0, y0, x1, y1, height);
            Par(w, "Номер помещения", StorageType.String, room);
            Par(w, "Список помещений", StorageType.String, "");
            return w;
        }

        [Fact]
        public void CreateFinishing_WallsInsideRoomAlongMappedWallsAndFloorByContour()
        {
            Room room = Room(doc, level, "101", 0, 0, 4000, 3000, 3000,
                Wall(doc, brick, level, 0, -125, 4000, -125), Wall(doc, brick, level, 4125, 0, 4125, 3000), Wall(doc, brick, level, 4000, 3125, 0, 3125), Wall(doc, brick, level, -125, 3000, -125, 0));
            FloorType floorType = new FloorType(doc) { Name = "Пол" };
            Par(floorType, "Тип отделки", StorageType.String, "Полы");
            FrmCreateFinishing f1 = CreateFinishing.CreateForm(doc, setting);
            Assert.Equal(new[] { "Кирпич 250" }, f1.TypesBlackWallsFrm);
            f1.dgv1.Rows[0].Cells[1].Value = "Штукатурка 20";
            f1.chbxCreateWalls.Checked = true; f1.rbtOneWall.Checked = true; f1.chxByRoomHeight.Checked = false; f1.chbxFromFloor.Checked = false; f1.chbsToCeiling.Checked = false;
            f1.tbxHeightWall.Text = "2500"; f1.tbxHeightfromLevel.Text = "0";
            f1.chbxCreateFloor.Checked = true; f1.cbxFloorTypes.Text = "Пол"; f1.chxFloorByRoom.Checked = false; f1.tbxHeightFloor.Text = "0";
            f1.chbxCreateCeiling.Checked = false; f1.cbhxCreateUnceiling.Checked = false; f1.chbxWriteRoomNumber.Checked = false; f1.chbxCreateOpenings.Checked = false;

            List<Element> created = CreateFinishing.MainWork(doc, f1, new List<RoomInfo> { new RoomInfo(room, null, doc) }, setting);

            List<Wall> walls = created.OfType<Wall>().ToList();
            Assert.Equal(4, walls.Count);
            Assert.All(walls, w => Assert.Equal(plaster.Id, w.GetTypeId()));
            // нижняя сторона помещения (y = 0): ось отделки на 10 мм внутрь
            Line first = (Line)((LocationCurve)walls[0].Location).Curve;
            Assert.True(first.GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 10 * mm, 0)));
            Assert.Equal(2500 * mm, walls[0].get_Parameter(BuiltInParameter.WALL_USER_HEIGHT_PARAM).AsDouble(), 6);
            Floor floor = created.OfType<Floor>().Single();
            Assert.Equal(12.0, floor.get_Parameter(BuiltInParameter.HOST_AREA_COMPUTED).AsDouble() * 0.09290304, 6);
            Assert.Equal(level.Id, floor.LevelId);
        }

        [Fact]
        public void ScheduleRoomFinishing_WritesNumberOfRoomBesideElementAndReportsElementsOutside()
        {
            Room(doc, level, "101", 0, 0, 4000, 3000);
            Wall inside = Finish("", 0, 10, 4000, 10), outside = Finish("", 0, -5000, 4000, -5000);

            List<string> errors = ScheduleRoomFinishing.WriteRooms(doc, setting, HelperFinishingElement.GetAllFinishingElement(doc, setting, false, ""));

            Assert.Equal("101", inside.LookupParameter("Номер помещения").AsString());
            Assert.Equal(new[] { outside.Id.ToString() }, errors);
        }

        [Fact]
        public void AssemblyRoomFinishing_WritesSortedRoomListIntoElementsOfOneType()
        {
            Config("FrmSettingFinishingPar1", "Тип отделки", "FrmSettingFinishingPar3", "Стены", "FrmSettingFinishingPar4", "Полы", "FrmSettingFinishingPar5", "Секция",
                "FrmSettingFinishingPar6", "Номер помещения", "FrmSettingFinishingPar7", "Список помещений", "FrmSettingFinishingPar8", "Номер помещения",
                "FrmSettingFinishingPar9", "Полы", "FrmSettingFinishingPar10", "Список помещений", "FrmSettingFinishingPar11", "Потолки");
            Wall a = Finish("102", 0, 0, 1000, 0), b = Finish("101", 0, 0, 1000, 0), c = Finish("101", 0, 0, 1000, 0);
            AssemblyRoomFinishing cmd = Set(new AssemblyRoomFinishing(), "doc", doc);
            AssemblyRoomFinishingFrm f1 = new AssemblyRoomFinishingFrm(doc);
            Set(cmd, "f1", f1);
            f1.textBox1.Text = ", ";
            f1.cbxStadia.Text = "Все стадии";
            f1.chbxrbtSection.Checked = false;
            f1.rbt1.Checked = false; f1.rbt2.Checked = true;

            Ok(cmd);

            Assert.All(new[] { a, b, c }, w => Assert.Equal("101, 102", w.LookupParameter("Список помещений").AsString()));
        }

        [Fact]
        public void ScheduleFinishing_RoomsWithSameFinishingShareRowListAndSummedArea()
        {
            Room r1 = Room(doc, level, "101", 0, 0, 4000, 3000), r2 = Room(doc, level, "102", 5000, 0, 9000, 3000);
            foreach (Room r in new[] { r1, r2 })
            {
                Par(r, "Список помещений", StorageType.String, "");
                Par(r, "Отделка стен", StorageType.String, "");
                Par(r, "Площадь стен", StorageType.String, "");
            }
            Finish("101", 0, 0, 4000, 0); Finish("102", 5000, 0, 9000, 0); Finish("102", 5000, 0, 5000, 3000);
            setting.withWalls = true; setting.parameterSpisokRooms = "Список помещений"; setting.parameterDescriptionFinishing = "Описание";
            setting.parameterDescriptionWalls = "Отделка стен"; setting.parameterAreaWalls = "Площадь стен";

            ScheduleFinishing.Calculate(new List<Room> { r1, r2 }, HelperFinishingElement.GetAllFinishingElement(doc, setting, false, ""), setting, "Номер", "", true, ",", 2, 10);

            // 4 x 2,5 + 4 x 2,5 + 3 x 2,5 = 27,5 м², запас 10 %
            foreach (Room r in new[] { r1, r2 })
            {
                Assert.Equal("101,102", r.LookupParameter("Список помещений").AsString());
                Assert.Equal("Штукатурка, окраска", r.LookupParameter("Отделка стен").AsString());
                Assert.Equal(30.25.ToString(System.Globalization.CultureInfo.CurrentCulture), r.LookupParameter("Площадь стен").AsString());
            }
        }

        [Fact]
        public void ScheduleFinishing_SeparateRoomsKeepOwnListAndArea()
        {
            Room r1 = Room(doc, level, "101", 0, 0, 4000, 3000), r2 = Room(doc, level, "102", 5000, 0, 9000, 3000);
            Par(r2, "Список помещений", StorageType.String, "");
            Par(r2, "Площадь стен", StorageType.Double, 0.0);
            Finish("101", 0, 0, 4000, 0); Finish("102", 5000, 0, 5000, 3000);
            setting.withWalls = true; setting.parameterSpisokRooms = "Список помещений"; setting.parameterAreaWalls = "Площадь стен";

            ScheduleFinishing.Calculate(new List<Room> { r1, r2 }, HelperFinishingElement.GetAllFinishingElement(doc, setting, false, ""), setting, "Номер", "", false, ",", 1, 0);

            Assert.Equal("102", r2.LookupParameter("Список помещений").AsString());
            Assert.Equal(7.5, r2.LookupParameter("Площадь стен").AsDouble() * 0.09290304, 6);
        }

        [Fact]
        public void ManagerFinishing_RowPerFinishingTypeSelectsAndIsolatesItsElements()
        {
            Config("FrmSettingFinishingPar1", "Тип отделки", "FrmSettingFinishingPar3", "Стены");
            Wall a = Finish("101", 0, 0, 4000, 0), b = Finish("101", 0, 0, 0, 3000);
            Wall(doc, brick, level, 0, 0, 1000, 0);
            UIApplication uiapp = UiApp(doc);
            doc.ActiveView = new ViewPlan(doc, ViewType.FloorPlan, level);
            RequestHandlerManagerFinishing handler = new RequestHandlerManagerFinishing();
            ManagerFinishingFrm f1 = new ManagerFinishingFrm(doc, handler, null);
            Assert.Equal(1, f1.dgvFinishingTypes.Rows.Count);
            Assert.Equal(new object[] { "Штукатурка 20", "2" }, new[] { f1.dgvFinishingTypes.Rows[0].Cells[2].Value, f1.dgvFinishingTypes.Rows[0].Cells[3].Value });

            handler.InputData(f1, new List<int> { 0 });
            handler.Request.Make(RequestIdManagerFinishing.Select);
            handler.Execute(uiapp);
            Assert.Equal(new[] { a.Id, b.Id }, uiapp.ActiveUIDocument.Selection.GetElementIds());

            f1.dgvFinishingTypes.Rows[0].Cells[0].Value = true;
            handler.Request.Make(RequestIdManagerFinishing.CheckViewFinishingType);
            handler.Execute(uiapp);
            Assert.Equal(new[] { a.Id, b.Id }, new FilteredElementCollector(doc, doc.ActiveView.Id).OfClass(typeof(Wall)).ToElementIds());
        }

        [Fact]
        public void Plintus_LengthAlongBoundaryAndRoomListOfSamePlintus()
        {
            Phase phase = new Phase(doc) { Name = "Новая конструкция" };
            Wall w = Wall(doc, brick, level, 0, 0, 1000, 0);
            List<Room> rooms = new List<Room> { Room(doc, level, "102", 0, 0, 4000, 3000, 3000, w, w, w, w), Room(doc, level, "101", 5000, 0, 7000, 1000, 3000, w, w, w, w),
                Room(doc, level, "103", 0, 0, 1000, 1000, 3000, w, w, w, w) };
            foreach (Room r in rooms)
            {
                Par(r, BuiltInParameter.ROOM_PHASE, StorageType.ElementId, phase.Id);
                Par(r, "Плинтус", StorageType.String, r.Number == "103" ? "" : "П1");
                Par(r, "Длина плинтуса", StorageType.Double, 1.0);
                Par(r, "Помещения плинтуса", StorageType.String, "");
            }
            Plintus cmd = Set(new Plintus(), "doc", doc);
            PlintusFrm f1 = new PlintusFrm(new List<string> { level.Name });
            f1.chbxShirinaDoors.Checked = false; f1.chbxZeroForRoomsWithoutPlintus.Checked = true;
            Set(cmd, "f1", f1);
            Set(cmd, "parameterNamePlintus", "Плинтус"); Set(cmd, "parameterLengthPlintus", "Длина плинтуса"); Set(cmd, "parameterRoomsPlintus", "Помещения плинтуса");
            Set(cmd, "Doors", new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Doors).WhereElementIsNotElementType().ToElements());
            Set(cmd, "ListdoorInfos", cmd.GetdoorInfo(doc));

            Run(() => typeof(Plintus).GetMethod("MainWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(cmd, new object[] { rooms }));

            Assert.Equal(14000 * mm, rooms[0].LookupParameter("Длина плинтуса").AsDouble(), 6);
            Assert.Equal(6000 * mm, rooms[1].LookupParameter("Длина плинтуса").AsDouble(), 6);
            Assert.Equal(0, rooms[2].LookupParameter("Длина плинтуса").AsDouble());
            Assert.Equal("101,102", rooms[0].LookupParameter("Помещения плинтуса").AsString());
        }
    }
}
