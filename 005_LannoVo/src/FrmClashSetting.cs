/*
 * Loads the plugin's column-visibility checkboxes, the custom user name and the template comment
 * from a GARDELIX.Config store when the form is built. Each flag is kept as the string "Да" or
 * "Нет". On closing, every value is written back under the same keys, together with the window
 * position, and only then is ConstantChash.ConstantChashMain called. Three event handlers keep the
 * enabled state of the two text inputs and the name preview label in step with what the user
 * edits.
 */
using System.Windows.Forms;
namespace LannoVo
{
	public partial class FrmClashSetting : BimForm
	{
		public FrmClashSetting()
		{
			// Matches the 488 by 518 ClientSize set in the designer; keep both in step if the
			// layout is resized.
			_designerSize = new System.Drawing.Size(488, 518);
			InitializeComponent();
			// InitializeComponent sets StartPosition to Manual, so this Location is the one
			// WinForms uses when the form is shown.
			Location = HelpForms.Position();
			TR.TranslateForm(this);

			// These handlers are attached before the saved values are loaded, so loading can fire
			// them. The explicit calls at the end of the constructor still cover values that match
			// the designer defaults, because CheckedChanged and TextChanged fire only when a value
			// actually changes.
			tbxName.TextChanged += (sender, e) => ChangeName();
			chbxAddCustomUserName.CheckedChanged += (sender, e) => EnableControls();
            chbxTemplateAcsessClash.CheckedChanged += (sender, e) => EnableControls();

            GARDELIX.Config gardelix = new GARDELIX.Config("");

			// The comparison is exact: only the string "Да" checks a box. Any other stored text,
			// even with different case or spacing, leaves the box unchecked. The second argument
			// of Read is "Да" for most keys and "Нет" for size, tolerance, custom user name,
			// template, both model boxes and full path.
			string setting = gardelix.Read("FrmClashSettingchbxImage", "Да");
			if (setting == "Да") chbxImage.Checked = true; else chbxImage.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxNameClashSet", "Да");
			if (setting == "Да") chbxNameClashSet.Checked = true; else chbxNameClashSet.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxResponsible", "Да");
			if (setting == "Да") chbxResponsible.Checked = true; else chbxResponsible.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxStatus", "Да");
			if (setting == "Да") chbxStatus.Checked = true; else chbxStatus.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxSize", "Нет");
			if (setting == "Да") chbxSize.Checked = true; else chbxSize.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxTolerance", "Нет");
			if (setting == "Да") chbxTolerance.Checked = true; else chbxTolerance.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxId1", "Да");
			if (setting == "Да") chbxId1.Checked = true; else chbxId1.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxId2", "Да");
			if (setting == "Да") chbxId2.Checked = true; else chbxId2.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxName1", "Да");
			if (setting == "Да") chbxName1.Checked = true; else chbxName1.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxName2", "Да");
			if (setting == "Да") chbxName2.Checked = true; else chbxName2.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxNumberNWC", "Да");
			if (setting == "Да") chbxNumberNWC.Checked = true; else chbxNumberNWC.Checked = false;

			setting = gardelix.Read("FrmClashSettingchbxAddCustomUserName", "Нет");
			if (setting == "Да") chbxAddCustomUserName.Checked = true; else chbxAddCustomUserName.Checked = false;

            setting = gardelix.Read("FrmClashSettingchbxTemplateAcsessClash", "Нет");
            if (setting == "Да") chbxTemplateAcsessClash.Checked = true; else chbxTemplateAcsessClash.Checked = false;
            // This key must stay identical to the one written in FrmClashSetting_FormClosing, or
            // the text will not round-trip.
            tbxTemplateAnswerAccessClash.Text = gardelix.Read("FrmClashSettingtbxTemplateAnswerAccessClash", "");

            setting = gardelix.Read("FrmClashSettingchbxModel1", "Нет");
            if (setting == "Да") chbxModel1.Checked = true; else chbxModel1.Checked = false;

            setting = gardelix.Read("FrmClashSettingchbxModel2", "Нет");
            if (setting == "Да") chbxModel2.Checked = true; else chbxModel2.Checked = false;

            setting = gardelix.Read("FrmClashSettingchbxShowFullPath", "Нет");
            if (setting == "Да") chbxShowFullPath.Checked = true; else chbxShowFullPath.Checked = false;

            // Unlike the other keys, this one has no "FrmClashSetting" prefix; the closing handler
            // writes the same key.
            tbxName.Text = gardelix.Read("ClashUserName", "");

			ChangeName();
			EnableControls();
		}

		/// <summary>
		/// This runs on every close, not only through btnOk, so the settings are saved whichever
		/// way the dialog is dismissed.
		/// </summary>
		private void FrmClashSetting_FormClosing(object sender, FormClosingEventArgs e)
		{
			GARDELIX.Config gardelix = new GARDELIX.Config("");

			// Stored as decimal strings under the plain keys "X" and "Y".
			gardelix.Write("X", Location.X.ToString());
			gardelix.Write("Y", Location.Y.ToString());

			string setting;
			if (chbxImage.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxImage", setting);

			if (chbxNameClashSet.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxNameClashSet", setting);

			if (chbxResponsible.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxResponsible", setting);

			if (chbxStatus.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxStatus", setting);

			if (chbxSize.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxSize", setting);

			if (chbxTolerance.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxTolerance", setting);

			if (chbxId1.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxId1", setting);

			if (chbxId2.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxId2", setting);

			if (chbxName1.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxName1", setting);

			if (chbxName2.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxName2", setting);

			if (chbxNumberNWC.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxNumberNWC", setting);

			if (chbxAddCustomUserName.Checked) setting = "Да"; else setting = "Нет";
			gardelix.Write("FrmClashSettingchbxAddCustomUserName", setting);
			// The name is saved even while its checkbox is unchecked, so turning the option off
			// and on keeps the text.
			gardelix.Write("ClashUserName", tbxName.Text);

            if (chbxTemplateAcsessClash.Checked) setting = "Да"; else setting = "Нет";
            gardelix.Write("FrmClashSettingchbxTemplateAcsessClash", setting);
            gardelix.Write("FrmClashSettingtbxTemplateAnswerAccessClash", tbxTemplateAnswerAccessClash.Text);

            if (chbxModel1.Checked) setting = "Да"; else setting = "Нет";
            gardelix.Write("FrmClashSettingchbxModel1", setting);

            if (chbxModel2.Checked) setting = "Да"; else setting = "Нет";
            gardelix.Write("FrmClashSettingchbxModel2", setting);

            if (chbxShowFullPath.Checked) setting = "Да"; else setting = "Нет";
            gardelix.Write("FrmClashSettingchbxShowFullPath", setting);

			// This call comes after every write, so it runs only once the store holds the new
			// values.
			ConstantChash.ConstantChashMain();
		}

		/// <summary>
		/// Each text input is enabled exactly when its checkbox is checked. lblName follows
		/// tbxName, while lblTotalName is never disabled.
		/// </summary>
		private void EnableControls()
		{
			if (chbxAddCustomUserName.Checked)
			{
				lblName.Enabled = true;
				tbxName.Enabled = true;
			}
			else
			{
				lblName.Enabled = false;
				tbxName.Enabled = false;
			}

            if (chbxTemplateAcsessClash.Checked) tbxTemplateAnswerAccessClash.Enabled = true;
            else
                tbxTemplateAnswerAccessClash.Enabled = false;
		}

		/// <summary>
		/// Builds the preview by placing the Windows user name in parentheses after the typed text,
		/// with no space. For example, "Checker" with a Windows name of "user1" gives
		/// "Checker(user1)". An empty box shows only the Windows name, but whitespace-only text
		/// counts as non-empty.
		/// </summary>
		private void ChangeName()
		{
			string name = ConstantChash.nameUserWindows;

			if (string.IsNullOrEmpty(tbxName.Text))
				lblTotalName.Text = name;
			else
				lblTotalName.Text = tbxName.Text + "(" + name + ")";
		}
	}
}
