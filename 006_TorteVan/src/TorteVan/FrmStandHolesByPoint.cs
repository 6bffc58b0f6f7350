using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace TorteVan
{
    /// <summary>
    /// Параметры отверстия по точке: марка раздела, размеры (мм), отметка, где ставить (стены, перекрытие) и форма
    /// </summary>
    public partial class FrmStandHolesByPoint : BimForm
    {
        public FrmStandHolesByPoint(Document doc)
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            foreach (TextBox t in new[] { tbx6, tbx7, tbx8, tbx9 })
                t.KeyPress += HelpForms.KeyPressNotDigit;
            GARDELIX.Config cfg = new GARDELIX.Config("");
            tbx2.Text = cfg.Read("MarkaRazdela", "");
            tbx6.Text = cfg.Read("FrmStandHolesByPointtbx6", "200");
            tbx7.Text = cfg.Read("FrmStandHolesByPointtbx7", "200");
            tbx8.Text = cfg.Read("FrmStandHolesByPointtbx8", "100");
            tbx9.Text = cfg.Read("FrmStandHolesByPointtbx9", "0");
            cbx3.Checked = cfg.Read("FrmStandHolesByPointcbx3", "Да") == "Да";
            cbx4.Checked = cfg.Read("FrmStandHolesByPointcbx4", "Нет") == "Да";
            cbx5.Checked = cfg.Read("FrmStandHolesByPointcbx5", "Да") == "Да";
        }

        private void FrmStandHolesByPoint_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config cfg = new GARDELIX.Config("");
            cfg.Write("X", Location.X.ToString());
            cfg.Write("Y", Location.Y.ToString());
            cfg.Write("MarkaRazdela", tbx2.Text);
            cfg.Write("FrmStandHolesByPointtbx6", tbx6.Text);
            cfg.Write("FrmStandHolesByPointtbx7", tbx7.Text);
            cfg.Write("FrmStandHolesByPointtbx8", tbx8.Text);
            cfg.Write("FrmStandHolesByPointtbx9", tbx9.Text);
            cfg.Write("FrmStandHolesByPointcbx3", cbx3.Checked ? "Да" : "Нет");
            cfg.Write("FrmStandHolesByPointcbx4", cbx4.Checked ? "Да" : "Нет");
            cfg.Write("FrmStandHolesByPointcbx5", cbx5.Checked ? "Да" : "Нет");
        }
    }
}
