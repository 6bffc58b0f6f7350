using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.ExtensibleStorage;
using ParameterUpdaterChangeLocationWalls;
using Xunit;
using static BriraRel.Tests.H;
using View = Autodesk.Revit.DB.View;

namespace BriraRel.Tests
{
    /// <summary>
    /// Перемычки (сборные ж/б, масса, ведомость) и оформление (изображение из легенды, размеры по линии, флажок)
    /// </summary>
    public class LintelsAndDetailTests
    {
        readonly Document doc = new Document();
        readonly Level level;

        public LintelsAndDetailTests()
        {
            level = Level.Create(doc, 0);
        }

        FamilySymbol Symbol(BuiltInCategory bic, string family, string type)
        {
            Family f = new FilteredElementCollector(doc).OfClass(typeof(Family)).Cast<Family>().FirstOrDefault(x => x.Name == family)
                ?? new Family(doc) { Name = family, FamilyCategory = Category.GetCategory(doc, bic) };
            return new FamilySymbol(doc, f) { Name = type };
        }

        [Fact]
        public void CmdLintels_PrecastSetOverWindowWithCatalogMassFollowsMovedWindow()
        {
            Config("FrmSettingtp5cbx5", "Масса");
            FamilySymbol rc = Symbol(BuiltInCategory.OST_GenericModel, "BS_Перемычка сборная", "Набор");
            for (int i = 1; i <= 5; i++) Par(rc, "ТипПеремычки" + i, StorageType.ElementId, ElementId.InvalidElementId);
            for (int i = 2; i <= 5; i++) Par(rc, "Перемычка" + i, StorageType.Integer, 0);
            Par(rc, "Масса", StorageType.Double, 0.0);
            FamilySymbol pb10 = Symbol(BuiltInCategory.OST_GenericModel, "BS_ЖБ перемычка", "2ПБ 10-1"), pb13 = Symbol(BuiltInCategory.OST_GenericModel, "BS_ЖБ перемычка", "2ПБ 13-1");
            // параметры экземпляра перемычки - из документа семейства, загруженного в проект
            Document famDoc = new Document(doc.Application, "", true) { Title = "BS_Перемычка сборная" };
            famDoc.FamilyManager.NewType("Набор");
            foreach (string name in new[] { "Проем_Ширина", "Отметка от этажа" }) famDoc.FamilyManager.AddParameter(name, GroupTypeId.General, SpecTypeId.Length, true);
            famDoc.LoadFamily(doc);
            FamilyInstance window = new FamilyInstance(doc, Symbol(BuiltInCategory.OST_Windows, "Окно", "900")) { Location = new LocationPoint(new XYZ(1, 2, 0)), LevelId = level.Id };
            Par(window.Symbol, BuiltInParameter.WINDOW_WIDTH, StorageType.Double, 900 * mm);
            Par(window.Symbol, BuiltInParameter.WINDOW_HEIGHT, StorageType.Double, 1500 * mm);
            Par(window, BuiltInParameter.INSTANCE_SILL_HEIGHT_PARAM, StorageType.Double, 800 * mm);
            FrmSbLintels f1 = new FrmSbLintels(UiApp(doc).ActiveUIDocument, doc, new List<Element> { window });
            Assert.Equal(new object[] { "", "2ПБ 10-1", "2ПБ 13-1" }, Get<ComboBox>(f1, "cbx1").Items.Cast<object>());

            FamilySymbol set = f1.CreateSetType(rc, new List<string> { "2ПБ 10-1", "2ПБ 13-1" });
            set.Activate();
            FamilyInstance lintel = f1.CreateLintel(window, set);

            Assert.Equal("2ПБ 10-1 + 2ПБ 13-1", set.Name);
            Assert.Equal(new[] { pb10.Id, pb13.Id, ElementId.InvalidElementId }, new[] { 1, 2, 3 }.Select(i => set.LookupParameter("ТипПеремычки" + i).AsElementId()));
            Assert.Equal(new[] { 1, 0 }, new[] { 2, 3 }.Select(i => set.LookupParameter("Перемычка" + i).AsInteger()));
            ConstantSbLintels.SetValues();
            double mass = new[] { "2ПБ 10-1", "2ПБ 13-1" }.Sum(x => double.Parse(ConstantSbLintels.ListMassa[ConstantSbLintels.ListNames.IndexOf(x)], CultureInfo.InvariantCulture));
            Assert.Equal(mass, set.LookupParameter("Масса").AsDouble(), 6);
            // отметка от уровня - высота подоконника: перемычка поднята над уровнем
            Assert.Equal(800 * mm, lintel.get_Parameter(BuiltInParameter.INSTANCE_ELEVATION_PARAM).AsDouble(), 6);
            Assert.True(((LocationPoint)lintel.Location).Point.IsAlmostEqualTo(new XYZ(1, 2, 800 * mm)));
            Assert.Equal(new[] { 900.0, 1500.0 }, new[] { "Проем_Ширина", "Отметка от этажа" }.Select(x => System.Math.Round(lintel.LookupParameter(x).AsDouble() / mm, 6)));

            // перемычка следует за проемом, перенесенным в транзакции: ее переносит обновитель с триггером ленты АР
            ParameterUpdaterChangeLocationElements updater = new ParameterUpdaterChangeLocationElements(new AddInId(System.Guid.NewGuid()));
            UpdaterRegistry.RegisterUpdater(updater, true);
            try
            {
                UpdaterRegistry.AddTrigger(updater.GetUpdaterId(), new ElementCategoryFilter(BuiltInCategory.OST_Windows), Element.GetChangeTypeGeometry());
                using (Transaction t = new Transaction(doc, "перенос"))
                {
                    t.Start();
                    ElementTransformUtils.MoveElement(doc, window.Id, new XYZ(3, 0, 0));
                    t.Commit();
                }
            }
            finally { UpdaterRegistry.UnregisterUpdater(updater.GetUpdaterId()); }
            Assert.True(((LocationPoint)lintel.Location).Point.IsAlmostEqualTo(new XYZ(4, 2, 800 * mm)));
        }

        [Fact]
        public void CmdScheduleLintels_UpdateWeightSumsPartsOfSteelLintels()
        {
            Config("FrmSettingtp5cbx5", "Масса");
            FamilySymbol steel = Symbol(BuiltInCategory.OST_GenericModel, "BS_Перемычка металлическая", "Перемычка");
            FamilyInstance lintel = new FamilyInstance(doc, steel) { Location = new LocationPoint(XYZ.Zero) };
            Par(lintel, "Масса", StorageType.Double, 0.0);
            foreach (double m in new[] { 12.5, 7.25 })
            {
                FamilyInstance part = new FamilyInstance(doc, Symbol(BuiltInCategory.OST_GenericModel, "BS_Перемычка_Уголок", "63х5")) { SuperComponent = lintel };
                Par(part, "Масса", StorageType.Double, m);
            }
            var uiapp = UiApp(doc);
            FrmCreateScheduleLintel f = new FrmCreateScheduleLintel(uiapp.ActiveUIDocument, doc, uiapp);

            Run(() => typeof(FrmCreateScheduleLintel).GetMethod("btnUpdateWeight_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, System.EventArgs.Empty }));

            Assert.Equal(19.75, lintel.LookupParameter("Масса").AsDouble(), 6);
        }

        [Fact]
        public void VedomostLintels_ElevationDimensionsAndPartPositions()
        {
            Level second = Level.Create(doc, 3000 * mm);
            FamilyInstance lintel = new FamilyInstance(doc, Symbol(BuiltInCategory.OST_GenericModel, "BS_Перемычка металлическая", "П")) { LevelId = second.Id };
            Par(lintel, BuiltInParameter.INSTANCE_ELEVATION_PARAM, StorageType.Double, 2100 * mm);
            Par(lintel, "Высота уголка", StorageType.Double, 63 * mm);
            Par(lintel.Symbol, "Ширина уголка", StorageType.Double, 40 * mm);
            FamilyInstance part = new FamilyInstance(doc, Symbol(BuiltInCategory.OST_GenericModel, "BS_Перемычка_Уголок", "63х40")) { SuperComponent = lintel };
            Par(part, "Позиция", StorageType.String, "П-3");

            Assert.Equal("+5.100", VedomostLintelsHelp.GetElevation(lintel, "RU"));
            int index = 4;
            VedomostLintelsHelp.GetParametersFromElForDimensions(new List<string> { "Высота уголка", "Ширина уголка" }, lintel, out List<string> numbers, out List<string> values, ref index, "RU");
            Assert.Equal(new[] { "4", "5" }, numbers);
            Assert.Equal(new[] { "63", "40" }, values);
            Assert.Equal(6, index);
            Assert.Equal("П-3", VedomostLintelsHelp.GetValueFromParamPartOfLintel(lintel, "BS_Перемычка_Уголок", "Позиция", true));
            Assert.Equal("", VedomostLintelsHelp.GetValueFromParamPartOfLintel(lintel, "BS_Перемычка_Швеллер", "Позиция", true));
            Assert.Equal(new[] { lintel.Id }, VedomostLintelsHelp.GetAllFamInsForFamily(doc, lintel.Symbol.Family, second.Name, new List<Element>()).Select(x => x.Id));
            Assert.Empty(VedomostLintelsHelp.GetAllFamInsForFamily(doc, lintel.Symbol.Family, level.Name, null));
        }

        [Fact]
        public void VedomostLintels_TemporaryLegendsMarkedAndCleared()
        {
            View legend = new View(doc, ViewType.Legend) { Name = "Angle" }, kept = new View(doc, ViewType.Legend) { Name = "Легенда" };
            CrearForVedomostLintel.CreateEntityWelding(legend);
            CrearForVedomostLintel.ClearAllForVedomostLintel(doc);
            Assert.False(legend.IsValidObject);
            Assert.True(kept.IsValidObject);
        }

        [Fact]
        public void ImageFromLegend_ImageOfEachLegendLoadedUnderItsName()
        {
            View legend = new View(doc, ViewType.Legend) { Name = "Узел " + System.Guid.NewGuid().ToString("N") };

            List<ImageType> images = ImageFromLegend.CreateImages(UiApp(doc).ActiveUIDocument, doc, new List<View> { legend });

            Assert.Equal(legend.Name + ".jpg", images.Single().Name);
            Assert.True(File.Exists(images[0].Path));
            Assert.Equal(Path.Combine(Path.GetTempPath(), "DorriTia", "Lintels", legend.Name + ".jpg"), images[0].Path);
        }

        [Fact]
        public void PlaceDimBreak_DimensionToGridsCrossedByLine()
        {
            doc.ActiveView = new ViewPlan(doc, ViewType.FloorPlan, level);
            Grid a = new Grid(doc) { Name = "1", Curve = Line.CreateBound(new XYZ(0, -10, 0), new XYZ(0, 10, 0)) };
            Grid b = new Grid(doc) { Name = "2", Curve = Line.CreateBound(new XYZ(20, -10, 0), new XYZ(20, 10, 0)) };
            new Grid(doc) { Name = "3", Curve = Line.CreateBound(new XYZ(40, -10, 0), new XYZ(40, 10, 0)) };

            Dimension dim = PlaceDimBreak.CreateDimension(doc, null, Line.CreateBound(new XYZ(-5, 0, 0), new XYZ(30, 0, 0)), true, false);

            Assert.Equal(new[] { a.Id, b.Id }, dim.References.Cast<Reference>().Select(x => x.ElementId));
            Assert.Null(PlaceDimBreak.CreateDimension(doc, null, Line.CreateBound(new XYZ(10, 0, 0), new XYZ(30, 0, 0)), true, false));
        }

        [Fact]
        public void FlagSlab_NewTypeWithLayerRowsAndRowCount()
        {
            doc.ActiveView = new ViewSection(doc, ViewType.Section) { Scale = 50, ViewDirection = XYZ.BasisY };
            FamilySymbol flag = Symbol(BuiltInCategory.OST_DetailComponents, "BS_Флажок", "Тип 1");
            foreach (string p in new[] { "01_текст", "01_размер", "02_текст", "02_размер" }) Par(flag, p, StorageType.String, "");
            Par(flag, "Количество строк", StorageType.Integer, 0);
            Par(flag, "Длинна флажка", StorageType.Double, 0.0);
            FlagSlab cmd = Set(Set(new FlagSlab(), "doc", doc), "P1", XYZ.Zero);
            FrmFlagSlab f1 = new FrmFlagSlab(doc);
            Set(cmd, "f1", f1);
            Assert.Same(flag.Family, f1.flagFamily);
            f1.tbxNewNameType.Text = "Перекрытие П1";
            f1.dgv1.Rows.Clear();
            f1.dgv1.Rows.Add("Стяжка", "50"); f1.dgv1.Rows.Add("Плита", "200");
            f1.tbx1.Text = "5"; f1.tbx2.Text = "40"; f1.rbt2.Checked = true;

            Ok(cmd);

            FamilySymbol type = flag.Family.GetFamilySymbolIds().Select(doc.GetElement).OfType<FamilySymbol>().Single(x => x.Name == "Перекрытие П1");
            Assert.Equal(new[] { "Стяжка", "50", "Плита", "200" }, new[] { "01_текст", "01_размер", "02_текст", "02_размер" }.Select(x => type.LookupParameter(x).AsString()));
            Assert.Equal(2, type.LookupParameter("Количество строк").AsInteger());
            Assert.Equal(40 * mm, type.LookupParameter("Длинна флажка").AsDouble(), 6);
            Assert.Equal("", flag.LookupParameter("01_текст").AsString());
        }

        [Fact]
        public void FlagSlab_TenthRowWrittenToItsParameter()
        {
            doc.ActiveView = new ViewSection(doc, ViewType.Section) { Scale = 50, ViewDirection = XYZ.BasisY };
            FamilySymbol flag = Symbol(BuiltInCategory.OST_DetailComponents, "BS_Флажок", "Тип 1");
            string[] rows = Enumerable.Range(1, 10).Select(i => i.ToString("00")).ToArray();
            foreach (string r in rows) { Par(flag, r + "_текст", StorageType.String, ""); Par(flag, r + "_размер", StorageType.String, ""); }
            Par(flag, "Количество строк", StorageType.Integer, 0);
            FlagSlab cmd = Set(Set(new FlagSlab(), "doc", doc), "P1", XYZ.Zero);
            FrmFlagSlab f1 = new FrmFlagSlab(doc);
            Set(cmd, "f1", f1);
            f1.tbxNewNameType.Text = "Перекрытие П10";
            f1.dgv1.Rows.Clear();
            foreach (string r in rows) f1.dgv1.Rows.Add("Слой " + r, r);
            f1.tbx1.Text = "5"; f1.tbx2.Text = "40"; f1.rbt2.Checked = true;

            Ok(cmd);

            FamilySymbol type = flag.Family.GetFamilySymbolIds().Select(doc.GetElement).OfType<FamilySymbol>().Single(x => x.Name == "Перекрытие П10");
            Assert.Equal("Слой 10", type.LookupParameter("10_текст").AsString());
            Assert.Equal("10", type.LookupParameter("10_размер").AsString());
            Assert.Equal(10, type.LookupParameter("Количество строк").AsInteger());
        }

        [Fact]
        public void FlagSlab_EmptyFlagLengthRightArrowShiftsByTypeLength()
        {
            doc.ActiveView = new ViewSection(doc, ViewType.Section) { Scale = 50, ViewDirection = XYZ.BasisY };
            FamilySymbol flag = Symbol(BuiltInCategory.OST_DetailComponents, "BS_Флажок", "Тип 1");
            Par(flag, "01_текст", StorageType.String, "");
            Par(flag, "Длинна флажка", StorageType.Double, 40 * mm);
            FlagSlab cmd = Set(Set(new FlagSlab(), "doc", doc), "P1", XYZ.Zero);
            FrmFlagSlab f1 = new FrmFlagSlab(doc);
            Set(cmd, "f1", f1);
            f1.tbxNewNameType.Text = "Перекрытие П1";
            f1.dgv1.Rows.Clear();
            f1.dgv1.Rows.Add("Стяжка", "50");
            f1.tbx1.Text = "5"; f1.tbx2.Text = ""; f1.rbt5.Checked = true;

            Ok(cmd);

            FamilyInstance fi = new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Single();
            // вид смотрит на -Y, его правое направление -X: текст слева от стрелки сдвинут на (40 + 5) мм * 50 по +X
            XYZ p = ((LocationPoint)fi.Location).Point;
            Assert.Equal(45 * 50 * mm, p.X, 6);
            Assert.Equal(0, p.Y, 6);
        }

        [Fact]
        public void CmdScheduleLintels_OneLevelScheduleWithCountColumnAsTotals()
        {
            string[] names = { "Кол-во", "Марка перемычки", "Наименование", "Материал", "Масса", "Длина" };
            Config("FrmSettingtp5cbx1", names[0], "FrmSettingtp5cbx2", names[1], "FrmSettingtp5cbx3", names[2], "FrmSettingtp5cbx4", names[3],
                "FrmSettingtp5cbx5", names[4], "FrmSettingtp5cbx6", names[5], "FrmSettingcbxLintelGroup", "Группа", "FrmCreateScheduleLintelrbtAllLevels", "Нет");
            FamilySymbol steel = Symbol(BuiltInCategory.OST_GenericModel, "BS_Перемычка металлическая", "Перемычка");
            Level second = Level.Create(doc, 3000 * mm);
            foreach (string mark in new[] { "Перемычка ПР-1", "Перемычка ПР-2" })
            {
                FamilyInstance lintel = new FamilyInstance(doc, steel) { Location = new LocationPoint(XYZ.Zero), LevelId = mark.EndsWith("1") ? level.Id : second.Id };
                foreach (string name in names) Par(lintel, name, StorageType.String, name == names[1] ? mark : "");
                Par(lintel, BuiltInParameter.ALL_MODEL_INSTANCE_COMMENTS, StorageType.String, "");
            }
            var uiapp = UiApp(doc);
            FrmCreateScheduleLintel f = new FrmCreateScheduleLintel(uiapp.ActiveUIDocument, doc, uiapp);
            f.tbx1.Text = "Спецификация перемычек"; f.cbxLevels.Text = second.Name;

            List<string> messages = Run(() => typeof(FrmCreateScheduleLintel).GetMethod("btnCreateScheduleLintels_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, System.EventArgs.Empty }));

            Assert.Equal(new[] { "Спецификация перемычек создана!" }, messages);
            ViewSchedule schedule = new FilteredElementCollector(doc).OfClass(typeof(ViewSchedule)).Cast<ViewSchedule>().Single(x => x.Name == "Спецификация перемычек");
            ScheduleField count = Enumerable.Range(0, schedule.Definition.GetFieldCount()).Select(schedule.Definition.GetField).Single(x => x.FieldType == ScheduleFieldType.Count);
            Assert.Equal(ScheduleFieldDisplayType.Totals, count.DisplayType);
            Assert.Equal(9, schedule.Definition.GetFieldCount());
            // скрытое поле уровня отбирает перемычки выбранного уровня
            Assert.Equal(new[] { "Перемычка ПР-2" }, new FilteredElementCollector(doc, schedule.Id).Select(x => x.LookupParameter(names[1]).AsString()));
        }
    }
}
