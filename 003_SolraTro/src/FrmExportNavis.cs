using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Application = Autodesk.Revit.ApplicationServices.Application;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Выгрузка в NWC моделей из списка (xlsx/csv): имя модели, папка, папка выгрузки,
    /// новое имя файла, имена видов через запятую; настройки экспорта Navisworks
    /// </summary>
    public partial class FrmExportNavis : BimForm
    {
        public List<InfoExportModelNavis> ListInfoExportModelNavis = new List<InfoExportModelNavis>();
        public Application app;

        public FrmExportNavis(Application _app)
        {
            InitializeComponent();
            app = _app;
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(tbx1);
            checkBox1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox1, chlbxModels);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            cmb1.Items.AddRange(new object[] { TR.GT("Общие"), TR.GT("Внутренние для проекта") });
            cbxExport.Items.AddRange(new object[] { TR.GT("Вид"), TR.GT("Целый проект") });
            tbx1.TextChanged += (sender, e) => UpdateListModels();
            Config config = new Config("");
            tbx1.Text = config.Read("FrmExportNavistbx1", "");
            List<string> checkedModels = config.Read("FrmExportNavischlbxModels", "").Split(';').ToList();
            for (int i = 0; i < chlbxModels.Items.Count; i++)
                chlbxModels.SetItemChecked(i, checkedModels.Contains(ListInfoExportModelNavis[i].nameModel));
            cmb1.Text = config.Read("FrmExportNaviscmb1", TR.GT("Общие"));
            cbxExport.Text = config.Read("FrmExportNaviscbxExport", TR.GT("Вид"));
            tbx2.Text = config.Read("FrmExportNavistbx2", "Navisworks");
            tbx3.Text = config.Read("FrmExportNavistbx3", "");
            tbxCoeffFaset.Text = config.Read("FrmExportNavistbxCoeffFaset", "1");
            // флажки запоминаются по имени
            List<CheckBox> ListCheckBoxes = Controls.OfType<CheckBox>().Where(x => x != checkBox1).ToList();
            foreach (CheckBox chbx in ListCheckBoxes)
                chbx.Checked = config.Read("FrmExportNavis" + chbx.Name, "Нет") == "Да";
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmExportNavistbx1", tbx1.Text);
                config.Write("FrmExportNavischlbxModels", string.Join(";", chlbxModels.CheckedIndices.Cast<int>().Select(i => ListInfoExportModelNavis[i].nameModel)));
                config.Write("FrmExportNaviscmb1", cmb1.Text);
                config.Write("FrmExportNaviscbxExport", cbxExport.Text);
                config.Write("FrmExportNavistbx2", tbx2.Text);
                config.Write("FrmExportNavistbx3", tbx3.Text);
                config.Write("FrmExportNavistbxCoeffFaset", tbxCoeffFaset.Text);
                foreach (CheckBox chbx in ListCheckBoxes)
                    config.Write("FrmExportNavis" + chbx.Name, chbx.Checked ? "Да" : "Нет");
            };
        }

        /// <summary>
        /// Пункт i списка - модель ListInfoExportModelNavis[i]
        /// </summary>
        public void UpdateListModels()
        {
            ListInfoExportModelNavis = new List<InfoExportModelNavis>();
            foreach (string[] values in HelpWorkWithModels.ReadListModels(tbx1.Text, "", 5))
            {
                string nameModel = WorkWithModelHelp.EnsureRvtExtension(values[0]);
                string pathModel = WorkWithModelHelp.GetRightPath(values[1]);
                List<string> ListNameViews = values[4].Split(',').Where(x => !string.IsNullOrEmpty(x)).ToList();
                ListInfoExportModelNavis.Add(new InfoExportModelNavis(nameModel, pathModel, values[2], values[3], ListNameViews, HelpWorkWithModels.CheckExistModel(pathModel, nameModel)));
            }
            chlbxModels.Items.Clear();
            foreach (InfoExportModelNavis inf in ListInfoExportModelNavis)
                chlbxModels.Items.Add(inf.existModel ? inf.nameModel : inf.nameModel + " (" + TR.GT("Модель не найдена!") + ")");
        }
    }
}
