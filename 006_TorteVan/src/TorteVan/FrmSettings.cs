using System;

namespace TorteVan
{
    /// <summary>
    /// Настройки объединения отверстий при расстановке: зазоры (мм) и включение; их читает SettingForUnionHole
    /// </summary>
    public partial class FrmSettings : BimForm
    {
        public FrmSettings()
        {
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            tbxUnionX.KeyPress += HelpForms.KeyPressNotDigit;
            tbxUnionY.KeyPress += HelpForms.KeyPressNotDigit;
            GARDELIX.Config config = new GARDELIX.Config("");
            tbxUnionX.Text = config.Read("FrmSettingsUnionX", "10");
            tbxUnionY.Text = config.Read("FrmSettingsUnionY", "50");
            chbxUnionHoles.Checked = config.Read("FrmSettingsUnionchbxUnionHoles", "Да") == "Да";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("FrmSettingsUnionX", tbxUnionX.Text);
            config.Write("FrmSettingsUnionY", tbxUnionY.Text);
            config.Write("FrmSettingsUnionchbxUnionHoles", chbxUnionHoles.Checked ? "Да" : "Нет");
        }
    }
}
