using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Проверка заполнения параметров IFC у моделей из списка (xlsx/csv): имя модели, папка,
    /// имя вида, файл мэппинга параметров
    /// </summary>
    public partial class FrmCheckModelsMGE : BimForm
    {
        public List<InfoAboutModelsForCheck> ListInfoModels = new List<InfoAboutModelsForCheck>();

        public FrmCheckModelsMGE()
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(tbx1);
            btnSelectFolder.Click += (sender, e) => HelpForms.btnSelectFolder(tbxPathForTxt);
            checkBox1.CheckedChanged += (sender, e) => HelpForms.cbx1_CheckedChanged(checkBox1, chlbxModels);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbx1.TextChanged += (sender, e) => UpdateListModels();
            Config config = new Config("");
            tbx1.Text = config.Read("FrmCheckModelsMGEtbx1", "");
            List<string> checkedModels = config.Read("FrmCheckModelsMGEchlbxModels", "").Split(';').ToList();
            for (int i = 0; i < chlbxModels.Items.Count; i++)
                chlbxModels.SetItemChecked(i, checkedModels.Contains(ListInfoModels[i].nameModel));
            if (config.Read("FrmCheckModelsMGEReport", "1") == "1") rbtExcel.Checked = true;
            else rbttxt.Checked = true;
            tbxPathForTxt.Text = config.Read("FrmCheckModelsMGEtbxPathForTxt", "");
            tbx3.Text = config.Read("FrmCheckModelsMGEtbx3", "");
            cbx1.Checked = config.Read("FrmCheckModelsMGEcbx1", "Нет") == "Да";
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmCheckModelsMGEtbx1", tbx1.Text);
                config.Write("FrmCheckModelsMGEchlbxModels", string.Join(";", chlbxModels.CheckedIndices.Cast<int>().Select(i => ListInfoModels[i].nameModel)));
                config.Write("FrmCheckModelsMGEReport", rbtExcel.Checked ? "1" : "2");
                config.Write("FrmCheckModelsMGEtbxPathForTxt", tbxPathForTxt.Text);
                config.Write("FrmCheckModelsMGEtbx3", tbx3.Text);
                config.Write("FrmCheckModelsMGEcbx1", cbx1.Checked ? "Да" : "Нет");
            };
        }

        /// <summary>
        /// Пункт i списка - модель ListInfoModels[i]
        /// </summary>
        public void UpdateListModels()
        {
            ListInfoModels = new List<InfoAboutModelsForCheck>();
            foreach (string[] values in HelpWorkWithModels.ReadListModels(tbx1.Text, "", 4))
            {
                string nameModel = WorkWithModelHelp.EnsureRvtExtension(values[0]);
                string pathModel = WorkWithModelHelp.GetRightPath(values[1]);
                ModelPath modelPath = ModelPathUtils.ConvertUserVisiblePathToModelPath(pathModel + nameModel);
                ListInfoModels.Add(new InfoAboutModelsForCheck(nameModel, pathModel, modelPath, values[2], values[3], HelpWorkWithModels.CheckExistModel(pathModel, nameModel)));
            }
            chlbxModels.Items.Clear();
            foreach (InfoAboutModelsForCheck inf in ListInfoModels)
                chlbxModels.Items.Add(inf.existModel ? inf.nameModel : inf.nameModel + " (" + TR.GT("Модель не найдена!") + ")");
        }
    }
}
