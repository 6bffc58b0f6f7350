using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

namespace SolraTro.Tests
{
    /// <summary>
    /// По одному тесту на каждую команду надстройки BIM, за проверкой лицензии
    /// </summary>
    public class CommandTests
    {
        readonly Autodesk.Revit.ApplicationServices.Application app = new Autodesk.Revit.ApplicationServices.Application();
        readonly string folder = H.Dir("SolraTro");

        [Fact]
        public void CreateWorkSet_CsvNames_NewUserWorksetsOnce()
        {
            Document doc = new Document(app) { IsWorkshared = true };
            Workset.Create(doc, "АР");
            string csv = Path.Combine(folder, "ws.csv");
            File.WriteAllText(csv, "АР;\r\nКР;1\r\n\r\nОВ\r\nКР\r\n", Encoding.GetEncoding(1251));
            FrmCreateWorkSet f1 = new FrmCreateWorkSet();
            f1.tbx1.Text = csv;
            H.Call(H.Set(H.Set(new CreateWorkSet(), "doc", doc), "f1", f1), "Ok_Click");
            Assert.Equal(new[] { "АР", "КР", "ОВ" }, new FilteredWorksetCollector(doc).OfKind(WorksetKind.UserWorkset).Select(x => x.Name).OrderBy(x => x));
        }

        [Fact]
        public void UpgradeFiles_CheckedModelsSaved_BackupsDeleted()
        {
            foreach (string name in new[] { "a.rvt", "b.rvt", "a.0003.rvt", "c.0020.rvt" })
                File.WriteAllText(Path.Combine(folder, name), "old");
            FrmUpgradeFiles f1 = new FrmUpgradeFiles(null, null);
            f1.tbx1.Text = folder;
            f1.cbxModels.SetItemChecked(f1.cbxModels.Items.IndexOf("a.rvt"), true);
            f1.chbxDeleteCopy.Checked = true;
            List<string> messages = H.Call(H.Set(H.Set(new UpgradeFiles(), "doc", new Document(app)), "f1", f1), "Ok_Click");
            Assert.NotEqual("old", File.ReadAllText(Path.Combine(folder, "a.rvt")));
            Assert.Equal("old", File.ReadAllText(Path.Combine(folder, "b.rvt")));
            // копии с номерами 0000-0019 удаляются, 0020 - нет
            Assert.Equal(new[] { "a.rvt", "b.rvt", "c.0020.rvt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(x => x));
            Assert.Equal(new[] { "Все обновлено!" }, messages);
        }
        [Fact]
        public void Settings_ChosenLanguageStored()
        {
            using (FrmSettings f = new FrmSettings())
            {
                System.Windows.Forms.Control cbx = f.Controls.Find("cbxLan", true)[0];
                cbx.Text = "English";
                Assert.Equal("EN", new Torrefen.HT().GetLan());
                cbx.Text = "Русский";
                Assert.Equal("RU", new Torrefen.HT().GetLan());
            }
        }

        [Fact]
        public void ExportClean_ExcelList_OneViewLeftPurgedNoLinksSavedToFolder()
        {
            string src = H.Dir("SolraTroSrc"), dst = H.Dir("SolraTroDst");
            File.WriteAllText(Path.Combine(src, "АР.rvt"), "");
            string list = Path.Combine(folder, "list.xlsx");
            File.WriteAllLines(list, new[] { "# Лист1", "Файл\tПапка\t\tКуда", "АР.rvt\t" + src + "\t\t" + dst });
            Document opened = null;
            app.DocumentOpened += (s, e) =>
            {
                opened = e.Document;
                new View3D(opened) { Name = "Navis" };
                new View3D(opened) { Name = "Рабочий" };
                new WallType(opened) { Name = "Лишний" };
                RevitLinkInstance.Create(opened, new RevitLinkType(opened) { Name = "КР.rvt" }.Id, ImportPlacement.Shared);
            };
            FrmExportClean f1 = new FrmExportClean();
            f1.tbx1.Text = list;
            f1.tbx2.Text = "Navis";
            List<string> messages = H.Call(H.Set(H.Set(new ExportClean(), "app", app), "f1", f1), "Ok_Click");
            Assert.Equal(new[] { "Navis" }, new FilteredElementCollector(opened).OfClass(typeof(View)).Select(x => x.Name));
            Assert.Empty(new FilteredElementCollector(opened).OfClass(typeof(WallType)));
            Assert.Empty(new FilteredElementCollector(opened).OfClass(typeof(RevitLinkType)));
            Assert.True(File.Exists(Path.Combine(dst, "АР.rvt")));
            Assert.Equal(new[] { "Модели были выгружены очищенными" }, messages);
        }

        [Fact]
        public void ExportLookup_SizeTableWrittenToWorkbook()
        {
            Document project = new Document(app);
            Document doc = project.EditFamily(new Family(project) { Name = "Болт" });
            string csv = Path.Combine(folder, "Размеры.csv");
            File.WriteAllLines(csv, new[] { "Марка,d##length##millimeters", "М10,10", "М12,12" });
            FamilySizeTableManager.CreateFamilySizeTableManager(doc, doc.OwnerFamily.Id);
            FamilySizeTableManager.GetFamilySizeTableManager(doc, doc.OwnerFamily.Id).ImportSizeTable(doc, csv, new FamilySizeTableErrorInfo());
            File.Delete(csv);
            string book = Path.Combine(folder, "Размеры.xlsx");
            File.WriteAllLines(book, new[] { "# Лист1" });
            FrmExportLookup f1 = new FrmExportLookup(new List<string> { "Размеры" });
            f1.textBox1.Text = book;
            H.Call(H.Set(H.Set(new ExportLookup(), "doc", doc), "f1", f1), "Ok_Click");
            Assert.Equal(new[] { "# Лист1", "Марка\td##length##millimeters", "М10\t10", "М12\t12" }, File.ReadAllLines(book));
            Assert.False(File.Exists(csv));
        }

        [Fact]
        public void ReloadModels_ListedModelCopiedUnderNewName()
        {
            string src = H.Dir("SolraTroSrc"), dst = H.Dir("SolraTroDst");
            File.WriteAllText(Path.Combine(src, "АР.rvt"), "модель");
            string csv = Path.Combine(folder, "list.csv");
            File.WriteAllText(csv, "АР;" + src + ";" + dst + ";АР_выгрузка.rvt\r\nОВ;" + src + ";" + dst + "\r\n", Encoding.GetEncoding(1251));
            FrmReloadModels f1 = new FrmReloadModels();
            f1.tbxPath.Text = csv;
            Assert.Equal(new[] { "АР.rvt", "ОВ.rvt (Модель не найдена!)" }, f1.chlbxModels.Items.Cast<string>());
            f1.chlbxModels.SetItemChecked(0, true);
            f1.chlbxModels.SetItemChecked(1, true);
            List<string> messages = H.Call(H.Set(H.Set(new ReloadModels(), "app", app), "f1", f1), "Ok_Click");
            Assert.Equal("модель", File.ReadAllText(Path.Combine(dst, "АР_выгрузка.rvt")));
            Assert.Single(Directory.GetFiles(dst));
            Assert.Equal(new[] { "Модели были выгружены" }, messages);
        }
    }
}
