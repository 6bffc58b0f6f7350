using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Autodesk.Revit.DB;
using Xunit;

namespace LannoVo.Tests
{
    /// <summary>
    /// Коллизии: чтение отчётов, журнал обсуждения в папке отчётов, статистика; за проверкой лицензии
    /// </summary>
    public class ClashTests
    {
        static ClashTests()
        {
            string tmp = Path.Combine(Path.GetTempPath(), "LannoVoTests" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmp);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", tmp);
        }

        const double mm = 1 / 304.8;
        readonly Document doc = new Document();
        readonly string folder = Path.Combine(Path.GetTempPath(), "LannoVoClash" + Guid.NewGuid().ToString("N"));

        public ClashTests()
        {
            Directory.CreateDirectory(folder);
            doc.ActiveProjectLocation = new ProjectLocation(doc);
            Level.Create(doc, 0).Name = "Этаж 1";
            Level.Create(doc, 3000 * mm).Name = "Этаж 2";
        }

        static DorriTiaXMlClash Clash(string id1, string id2, string check, double z) =>
            new DorriTiaXMlClash(new List<string> { id1, id2 }, new List<string> { "Стена", "Труба" }, $"1;2;{z}", "Активн.", check, "0.01", "0", "5", "",
                new List<string> { @"C:\Проект\АР.nwc", @"C:\Проект\ОВ.rvt" });

        void WriteDorriTia(params DorriTiaXMlClash[] clashes)
        {
            using (FileStream fs = new FileStream(Path.Combine(folder, "report.xml"), FileMode.Create))
                new XmlSerializer(typeof(DorriTiaXML)).Serialize(fs, new DorriTiaXML(clashes.ToList()));
        }

        [Fact]
        public void DorriTiaXml_TableOfCheckedSetWithLevelsAndJournalMarks()
        {
            WriteDorriTia(Clash("11", "12", "АР-ОВ", 1000 * mm), Clash("13", "14", "АР-ОВ", 3500 * mm), Clash("15", "16", "АР-ВК", 0));
            using (FrmClash f = new FrmClash(doc))
            {
                f.cbxFormatWork.SelectedIndex = 3;
                f.pathSimplePath.Text = folder;
                f.GetAllSetsClashes();
                Assert.Equal(new[] { "АР-ВК", "АР-ОВ" }, f.ListFilesNames);
                f.chlbxSetsClash.SetItemChecked(1, true);

                // журнал, как его пишут отметки (сами отметки показывают System.Windows.MessageBox - WPF, под Mono не загружается)
                WorkSharingClash.SaveFileJournal(folder, new WorkSharingInfos(new List<WorkSharingInfo>
                {
                    new WorkSharingInfo("14", "13", new List<Story>(), new Done("", "", TypeDone.Yes), null, null),
                    new WorkSharingInfo("11", "12", new List<Story>(), null, null, new Responsible("", "", "ОВ")),
                }));
                f.FillTable();

                var rows = f.dgvTableClash.Rows.Cast<System.Windows.Forms.DataGridViewRow>().ToList();
                Assert.Equal(2, rows.Count);
                Assert.Equal(new object[] { "Этаж 1", "ОВ", "" }, new[] { rows[0].Cells["level"].Value, rows[0].Cells["responsible"].Value, rows[0].Cells["done"].Value });
                Assert.Equal(new object[] { "Этаж 2", "Да", 3.0 }, new[] { rows[1].Cells["level"].Value, rows[1].Cells["done"].Value, rows[1].Cells["distance"].Value });
                Assert.Equal(new object[] { "АР.nwc", "ОВ.rvt" }, new[] { rows[0].Cells["model1"].Value, rows[0].Cells["model2"].Value });
            }
        }

        [Fact]
        public void DorriTiaXml_ToleranceInMillimetresAsDistance()
        {
            DorriTiaXMlClash clash = Clash("11", "12", "АР-ОВ", 0);
            clash.tolerance = "0.01";
            var list = new List<ClashInfo>();
            int error = 0;
            SimpleDorriTiaXML.GetAllInfo(ref list, doc, ref error, new DorriTiaXML(new List<DorriTiaXMlClash> { clash }), new List<string> { "АР-ОВ" });
            Assert.Equal(3.048, list.Single().tolerance, 6);
        }

        [Fact]
        public void Stat_CountsClashesOfEachCheckLeavingOutAcceptable()
        {
            WriteDorriTia(Clash("11", "12", "АР-ОВ", 0), Clash("13", "14", "АР-ОВ", 0), Clash("15", "16", "АР-ВК", 0));
            DateTime last = DateTime.MinValue;
            WorkSharingClash.SaveFileJournal(folder, new WorkSharingInfos(new List<WorkSharingInfo>
            {
                new WorkSharingInfo("14", "13", new List<Story>(), null, new Acceptable("", "", TypeAcceptable.Yes, ""), null)
            }));
            var stat = new List<ClashInfoStat>();
            SimpleDorriTiaXML.GetStatInfo(folder, ref stat, WorkSharingClash.GetWorkSharingInfos(folder, ref last), new List<string> { "АР-ОВ" });
            Assert.Equal(1, stat.Single().count);
        }

        [Fact]
        public void HtmlStat_ToleranceRowWithOneCellIsPassedOver()
        {
            string cells = string.Concat(Enumerable.Range(0, 11).Select(i => i == 5 ? "<td>Элемент ID</td>" : i == 7 ? "<td>101</td>" : i == 10 ? "<td>202</td>" : "<td></td>"));
            File.WriteAllText(Path.Combine(folder, "АР-ОВ.html"), $"<html><body><table><tr class='contentRow'><td>Допуск: 0,010м</td></tr><tr class='contentRow'>{cells}</tr></table></body></html>");
            var stat = new List<ClashInfoStat>();
            SimpleHTMLHelper.GetStatInfo(folder, "АР-ОВ.html", ref stat, null);
            Assert.Equal(1, stat.Single().count);
        }

        [Fact]
        public void NavisworksXml_IdsNamesPointLevelAndStatus()
        {
            string sep = System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            File.WriteAllText(Path.Combine(folder, "АР-ОВ.xml"), $@"<exchange><batchtest><clashtests><clashtest name='АР-ОВ' tolerance='0{sep}010м'><clashresults>
<clashresult name='Конфликт1' href='img\1.jpg' distance='-0{sep}050м'><resultstatus><status>Активн.</status></resultstatus>
<clashpoint><pos3f x='1000' y='2000' z='3500'/></clashpoint>
<clashobjects><clashobject><smarttags><smarttag><name>Элемент Id</name><value>101</value></smarttag><smarttag><name>Элемент Имя</name><value>Стена</value></smarttag></smarttags></clashobject>
<clashobject><smarttags><smarttag><name>Элемент Id</name><value>202</value></smarttag></smarttags></clashobject></clashobjects></clashresult>
<clashresult name='Конфликт2'><clashobjects/></clashresult>
</clashresults></clashtest></clashtests></batchtest></exchange>");
            var list = new List<ClashInfo>();
            int error = 0;
            SimpleXMLHelper.GetAllInfo(folder, "АР-ОВ.xml", ref list, doc, ref error);
            ClashInfo info = list.Single();
            Assert.Equal(new[] { "101", "202" }, info.ElementIds);
            Assert.Equal(new[] { "Стена", "" }, info.ElementCats);
            Assert.Equal("Этаж 2", info.level.Name);
            Assert.Equal(new object[] { "Конфликт1", "Активн.", -0.05, 0.01 }, new object[] { info.numberNavis, info.status, info.distance, info.tolerance });
        }
    }
}
