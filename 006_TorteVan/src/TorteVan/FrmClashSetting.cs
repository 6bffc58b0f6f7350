/*
 * Dialog for choosing which columns of the hole manager are visible. The constructor places and
 * translates the form, then ticks each checkbox whose saved flag from SettingVisionColumnsManager
 * is true. On closing, the form's position is written to config and the form itself is passed to
 * SettingVisionColumnsManager.SaveSettings, which has access to its public checkboxes.
 */
namespace TorteVan {
    /// <summary>
    /// Форма настроек видимости менеджера отверстий
    /// </summary>
    public partial class FrmClashSetting : BimForm {
        public FrmClashSetting() {
            InitializeComponent();
            Location = HelpForms.Position();

            TR.TranslateForm(this);
            
            SettingVisionColumnsManager settings = new SettingVisionColumnsManager();
            // This list is paired by index with chbxValues below, so both must keep the same order
            // and length.
            System.Collections.Generic.List<System.Windows.Forms.CheckBox> chbxList = new System.Collections.Generic.List<System.Windows.Forms.CheckBox> {
                chbxNumber,
                chbxId,
                chbxLevel,
                chbxRazdel,
                chbxShape,
                chbxHost,
                chbxSize,
                chbxAgreeAr,
                chbxAgreeKr,
                chbxAgreeIOS,
                chbxLastDateTime,
                chbxLastUser,
                chbxHoleToDelete
            };
            System.Collections.Generic.List<bool> chbxValues = new System.Collections.Generic.List<bool> {
                settings.number,
                settings.id,
                settings.level,
                settings.razdel,
                settings.shape,
                settings.host,
                settings.size,
                settings.agreeAr,
                settings.agreeKr,
                settings.agreeIos,
                settings.lastDayeTime,
                settings.lastUser,
                settings.holeToDelete
            };
            // Checkboxes are only ever set to true here; a false flag leaves the box at its
            // designer default of unchecked.
            for (int i = 0; i < chbxValues.Count; i++)
                if (chbxValues[i])
                    chbxList[i].Checked = true;

        }

        private void FrmClashSetting_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // Saving X and Y here lets the next form's placement start from where this one closed.
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());

            SettingVisionColumnsManager.SaveSettings(this);
        }
    }
}
