using GARDELIX;

namespace SolraTro
{
    /// <summary>
    /// Выгрузка очищенных моделей: список моделей Excel, имя 3D вида, который останется,
    /// и часть имени рабочих наборов, которые не открываются
    /// </summary>
    public partial class FrmExportClean : BimForm
    {
        public FrmExportClean()
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectExcel(tbx1);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            Config config = new Config("");
            tbx1.Text = config.Read("FrmExportCleantbx1", "");
            tbx2.Text = config.Read("FrmExportCleantbx2", "");
            tbx3.Text = config.Read("FrmExportCleantbx3", "");
            cbx1.Checked = config.Read("FrmExportCleancbx1", "Нет") == "Да";
            FormClosing += (sender, e) =>
            {
                config.Write("X", Location.X.ToString());
                config.Write("Y", Location.Y.ToString());
                config.Write("FrmExportCleantbx1", tbx1.Text);
                config.Write("FrmExportCleantbx2", tbx2.Text);
                config.Write("FrmExportCleantbx3", tbx3.Text);
                config.Write("FrmExportCleancbx1", cbx1.Checked ? "Да" : "Нет");
            };
        }
    }
}
