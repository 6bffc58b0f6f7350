using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;

namespace MelreRa
{
    /// <summary>
    /// Спецификации на листы: выбор спецификаций, основных надписей первого и остальных листов,
    /// нумерации и имени листов, значений группировки листов и спецификаций в диспетчере проекта
    /// </summary>
    public partial class FrmScheduleOnSheets : BimForm
    {
        public InfoGroupingFolder infoGroupingFolderSheets1;
        public InfoGroupingFolder infoGroupingFolderSheets2;
        public InfoGroupingFolder infoGroupingFolderSchedules1;
        public InfoGroupingFolder infoGroupingFolderSchedules2;

        public FrmScheduleOnSheets(List<string> ListTitleBlocks, Document doc)
        {
            _designerSize = new System.Drawing.Size(700, 520);
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);

            List<ViewSchedule> schedules = new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Schedules).WhereElementIsNotElementType().ToElements()
                .Where(x => x is ViewSchedule && !((ViewSchedule)x).IsTitleblockRevisionSchedule && !((ViewSchedule)x).IsTemplate).Cast<ViewSchedule>().ToList();
            List<string> names = schedules.Select(x => x.Name).ToList();
            names.Sort(new NameComparer());
            listAllSchedules.Items.AddRange(names.ToArray());
            btnRight.Click += (sender, e) => HelpForms.Vpravo(listAllSchedules, listSelectedSchedules);
            btnLeft.Click += (sender, e) => HelpForms.Vlevo(listAllSchedules, listSelectedSchedules);

            cbxFirstSheet.Items.AddRange(ListTitleBlocks.ToArray());
            cbxRestSheets.Items.AddRange(ListTitleBlocks.ToArray());
            GARDELIX.Config config = new GARDELIX.Config("");
            string first = config.Read("FrmScheduleOnSheetscbxFirstSheet", ""), rest = config.Read("FrmScheduleOnSheetscbxRestSheets", "");
            cbxFirstSheet.Text = ListTitleBlocks.Contains(first) ? first : ListTitleBlocks.FirstOrDefault() ?? "";
            cbxRestSheets.Text = ListTitleBlocks.Contains(rest) ? rest : ListTitleBlocks.FirstOrDefault() ?? "";
            tbxFirstNumber.Text = config.Read("FrmScheduleOnSheetstbxFirstNumber", "1");
            tbxPrefix.Text = config.Read("FrmScheduleOnSheetstbxPrefix", "");
            tbxSuffix.Text = config.Read("FrmScheduleOnSheetstbxSuffix", "");
            tbxNameSheet.Text = config.Read("FrmScheduleOnSheetstbxNameSheet", TR.GT("Спецификация"));

            List<Element> sheets = new FilteredElementCollector(doc).OfClass(typeof(ViewSheet)).WhereElementIsNotElementType().ToElements().ToList();
            GetGrouping(doc, BrowserOrganization.GetCurrentBrowserOrganizationForSheets(doc), sheets, out infoGroupingFolderSheets1, out infoGroupingFolderSheets2);
            GetGrouping(doc, BrowserOrganization.GetCurrentBrowserOrganizationForSchedules(doc), schedules.Cast<Element>().ToList(), out infoGroupingFolderSchedules1, out infoGroupingFolderSchedules2);
            cbxSheetGroup1.Items.AddRange(infoGroupingFolderSheets1.values.ToArray());
            cbxSheetGroup2.Items.AddRange(infoGroupingFolderSheets2.values.ToArray());
            cbxScheduleGroup1.Items.AddRange(infoGroupingFolderSchedules1.values.ToArray());
            cbxScheduleGroup2.Items.AddRange(infoGroupingFolderSchedules2.values.ToArray());
            lblSheetGroup1.Text = infoGroupingFolderSheets1.nameParar;
            lblSheetGroup2.Text = infoGroupingFolderSheets2.nameParar;
            lblScheduleGroup1.Text = infoGroupingFolderSchedules1.nameParar;
            lblScheduleGroup2.Text = infoGroupingFolderSchedules2.nameParar;
        }

        /// <summary>
        /// Параметры первых двух уровней группировки диспетчера проекта и их непустые значения у элементов
        /// </summary>
        public static void GetGrouping(Document doc, BrowserOrganization org, List<Element> elements, out InfoGroupingFolder group1, out InfoGroupingFolder group2)
        {
            group1 = new InfoGroupingFolder("", new List<string>());
            group2 = new InfoGroupingFolder("", new List<string>());
            foreach (Element el in elements)
            {
                List<FolderItemInfo> folderPath = org.GetFolderItems(el.Id).ToList();
                for (int i = 0; i < folderPath.Count && i < 2; i++)
                {
                    Element par = doc.GetElement(folderPath[i].ElementId);
                    if (par == null) continue;
                    string nameParar = par.Name;
                    List<string> values = elements.Where(x => x.GetParameters(nameParar).Count > 0 && !string.IsNullOrEmpty(x.GetParameters(nameParar).First().AsString()))
                        .Select(x => x.GetParameters(nameParar).First().AsString()).Distinct().ToList();
                    values.Sort(new NameComparer());
                    if (i == 0) group1 = new InfoGroupingFolder(nameParar, values);
                    else group2 = new InfoGroupingFolder(nameParar, values);
                }
            }
        }

        private void FrmScheduleOnSheets_FormClosed(object sender, FormClosedEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmScheduleOnSheetscbxFirstSheet", cbxFirstSheet.Text);
            config.Write("FrmScheduleOnSheetscbxRestSheets", cbxRestSheets.Text);
            config.Write("FrmScheduleOnSheetstbxFirstNumber", tbxFirstNumber.Text);
            config.Write("FrmScheduleOnSheetstbxPrefix", tbxPrefix.Text);
            config.Write("FrmScheduleOnSheetstbxSuffix", tbxSuffix.Text);
            config.Write("FrmScheduleOnSheetstbxNameSheet", tbxNameSheet.Text);
        }
    }
}
