using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Обновление файлов папки: списки моделей, семейств и шаблонов (с вложенными папками или без)
    /// </summary>
    public partial class FrmUpgradeFiles : BimForm
    {
        public FrmUpgradeFiles(Document doc, UIDocument uidoc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectFolder(tbx1);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbx1.TextChanged += (sender, e) => UpdateLists();
            chbxModelsInFolder.CheckedChanged += (sender, e) => UpdateList(cbxModels, chbxModelsInFolder, "*.rvt");
            chbxFamiliesInFolder.CheckedChanged += (sender, e) => UpdateList(cbxFamilies, chbxFamiliesInFolder, "*.rfa");
            chbxTempatesInFolder.CheckedChanged += (sender, e) => UpdateList(cbxTempates, chbxTempatesInFolder, "*.rte");
            Config config = new Config("");
            tbx1.Text = config.Read("FrmUpgradeFilestbx1", "");
            chbxDeleteCopy.Checked = config.Read("FrmUpgradeFileschbxDeleteCopy", "Да") == "Да";
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmUpgradeFilestbx1", tbx1.Text);
                config.Write("FrmUpgradeFileschbxDeleteCopy", chbxDeleteCopy.Checked ? "Да" : "Нет");
            };
        }

        private void UpdateLists()
        {
            UpdateList(cbxModels, chbxModelsInFolder, "*.rvt");
            UpdateList(cbxFamilies, chbxFamiliesInFolder, "*.rfa");
            UpdateList(cbxTempates, chbxTempatesInFolder, "*.rte");
        }

        /// <summary>
        /// Имена файлов по маске, каждое один раз (обновление найдет все файлы с этим именем)
        /// </summary>
        private void UpdateList(CheckedListBox clb, CheckBox chbxInFolder, string formatFile)
        {
            clb.Items.Clear();
            if (!Directory.Exists(tbx1.Text)) return;
            SearchOption option = chbxInFolder.Checked ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            clb.Items.AddRange(Directory.GetFiles(tbx1.Text, formatFile, option).Select(x => Path.GetFileName(x)).Distinct().OrderBy(x => x).ToArray());
        }
    }
}
