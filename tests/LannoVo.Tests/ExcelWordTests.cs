using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Xunit;

namespace LannoVo.Tests
{
    /// <summary>
    /// Экспорт и импорт Excel, экспорт в Word: за проверкой лицензии, на документе со спецификацией типовых моделей
    /// </summary>
    public class ExcelWordTests
    {
        static ExcelWordTests()
        {
            string tmp = Path.Combine(Path.GetTempPath(), "LannoVoTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
        }

        readonly Document doc = new Document();
        readonly ViewSchedule vs;
        readonly List<FamilyInstance> items = new List<FamilyInstance>();
        readonly string folder = Path.Combine(Path.GetTempPath(), "LannoVoExcel" + Guid.NewGuid().ToString("N"));

        public ExcelWordTests()
        {
            Directory.CreateDirectory(folder);
            Family fam = new Family(doc) { FamilyCategory = Category.GetCategory(doc, BuiltInCategory.OST_GenericModel), Name = "Блок" };
            FamilySymbol fs = new FamilySymbol(doc, fam) { Name = "Блок" };
            foreach (string mark in new[] { "А-1", "А-2" })
            {
                FamilyInstance fi = new FamilyInstance(doc, fs);
                new Parameter(fi, "Марка", StorageType.String).Set(mark);
                new Parameter(fi, "Количество", StorageType.Integer).Set(2);
                items.Add(fi);
            }
            vs = ViewSchedule.CreateSchedule(doc, new ElementId(BuiltInCategory.OST_GenericModel));
            vs.Name = "Блоки";
            vs.Definition.AddField(ScheduleFieldType.Instance, items[0].LookupParameter("Марка").Id);
            vs.Definition.AddField(ScheduleFieldType.Instance, items[0].LookupParameter("Количество").Id);
        }

        [Fact]
        public void ExportForImportBack_EditedCellsWriteParameters()
        {
            List<string> files = ExportImportExcel.ExportSchedules(doc, new List<ViewSchedule> { vs }, true, 2, folder);
            List<List<string>> table = ExportImportExcel.ReadExcel(Path.Combine(folder, files.Single()), "");
            Assert.Equal(new[] { "Id", "Марка", "Количество" }, table[0]);
            Assert.Equal(new[] { items[1].Id.ToString(), "А-2", "2" }, table[2]);

            table[2][1] = "Б-7";
            table[1][2] = "5";
            Assert.Equal(2, ExportImportExcel.ImportValues(doc, table));
            Assert.Equal("Б-7", items[1].LookupParameter("Марка").AsString());
            Assert.Equal(5, items[0].LookupParameter("Количество").AsInteger());
        }

        [Fact]
        public void ImportValues_SkipsReadOnlyUnknownIdsAndTablesWithoutId()
        {
            items[0].LookupParameter("Марка").IsReadOnly = true;
            List<List<string>> table = new List<List<string>>
            {
                new List<string> { "Марка", "Id" },
                new List<string> { "Х", items[0].Id.ToString() },
                new List<string> { "Х", "999999" },
                new List<string> { "А-2", items[1].Id.ToString() },
            };
            Assert.Equal(0, ExportImportExcel.ImportValues(doc, table));
            Assert.Equal(0, ExportImportExcel.ImportValues(doc, new List<List<string>> { new List<string> { "Марка" }, new List<string> { "Х" } }));
            Assert.Equal("А-1", items[0].LookupParameter("Марка").AsString());
        }

        [Fact]
        public void Export_SheetPerScheduleOrOneSheetOrBookPerSchedule()
        {
            ViewSchedule vs2 = ViewSchedule.CreateSchedule(doc, new ElementId(BuiltInCategory.OST_GenericModel));
            vs2.Name = "Марки";
            vs2.Definition.AddField(ScheduleFieldType.Instance, items[0].LookupParameter("Марка").Id);
            var both = new List<ViewSchedule> { vs, vs2 };

            string sheets = File.ReadAllText(Path.Combine(folder, ExportImportExcel.ExportSchedules(doc, both, false, 2, folder).Single()));
            Assert.Contains("# Блоки", sheets);
            Assert.Contains("# Марки", sheets);

            List<List<string>> one = ExportImportExcel.ReadExcel(Path.Combine(folder, ExportImportExcel.ExportSchedules(doc, both, false, 1, folder).Single()), "");
            // шапка и тело первой спецификации, пустая строка, затем вторая
            Assert.Equal("Блоки", one[0][0]);
            Assert.Equal("А-2", one[3][0]);
            Assert.Equal("", one[4][0]);
            Assert.Equal("Марки", one[5][0]);

            Assert.Equal(new[] { "Блоки.xlsx", "Марки.xlsx" }, ExportImportExcel.ExportSchedules(doc, both, false, 3, folder));
        }

        [Fact]
        public void ImportOnView_TableInScheduleHeaderOrTextOnDraftingView()
        {
            var table = new List<List<string>> { new List<string> { "Поз.", "Наименование" }, new List<string> { "1", "Плита" } };
            ViewSchedule placed = (ViewSchedule)ExportImportExcel.PlaceTable(doc, table, 3, "Из Excel", null);
            Assert.Equal("Из Excel", placed.Name);
            Assert.Equal("Плита", placed.GetCellText(SectionType.Header, 1, 1));

            new ViewFamilyType(doc, ViewFamily.Drafting);
            View drafting = ExportImportExcel.PlaceTable(doc, table, 2, "Чертёжный", null);
            List<TextNote> notes = new FilteredElementCollector(doc, drafting.Id).OfClass(typeof(TextNote)).Cast<TextNote>().ToList();
            Assert.Equal(4, notes.Count);
            // второй столбец правее самого длинного текста первого
            Assert.True(notes.Single(n => n.Text == "Плита").Coord.X > notes.Single(n => n.Text == "Поз.").Coord.X);
            Assert.Null(ExportImportExcel.PlaceTable(doc, table, 1, "Легенда", null));
        }

        [Fact]
        public void ExportWord_RowsOfAllSchedulesInOneTable()
        {
            var word = new Microsoft.Office.Interop.Word.Application().Documents.Add();
            int next = new ExportWord().ExportToWord(vs, word, 1);
            // строка шапки, строка заголовков и две строки элементов
            Assert.Equal(5, next);
            object file = Path.Combine(folder, "спецификации.doc");
            word.SaveAs2(ref file);
            string[] lines = File.ReadAllLines((string)file);
            Assert.Equal("Блоки\t", lines[0]);
            Assert.Equal("А-1\t2", lines[2]);
        }
    }
}
