/*
 * Shows a Revit dialog for updating a group of openings from a chosen model: the model path, the
 * coordinate mode, full or selective update, and whether and how parameters are updated. The
 * constructor wires the browse and help buttons, then restores each choice from Config keys that
 * start with "FrmUpdateGroup". Frm_FormClosing writes the same keys back, so key names and stored
 * values must match in both places. EnbleControls ties the parameter group and the
 * parameter-selection button to the checkbox and radio buttons. Most controls are public fields,
 * so code outside the form can read them.
 */
using Autodesk.Revit.DB;
using TorteVan.Properties;
using GARDELIX;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using WF = System.Windows.Forms;

namespace TorteVan
{
    public partial class FrmUpdateGroup : BimForm
    {
        /// <summary>
        /// Revit document kept for FrmSelectParameters, which receives it together with the chosen
        /// model path.
        /// </summary>
        private Document doc;
        public Button btnOk;
        public TextBox tbxPathModel;
        public Button btnSelectModel;
        private Label label4;
        private Button btnYouTube;
        private Label label1;
        public ComboBox cbxFormatWork;
        public RadioButton rbtAllUpdate;
        public RadioButton rbtCustomUpdate;
        private GroupBox groupBox1;
        public RadioButton rbtUpdateCustom;
        public RadioButton rbtUpdateAll;
        public CheckBox chbxUpdateParams;
        public Button btnSelectParameters;
        private Button btnGuide;
        /// <summary>
        /// Plugin name used to look up the YouTube help link and the hover text of the YouTube
        /// button.
        /// </summary>
        string namePlug = "Обновить группу";

        public FrmUpdateGroup(Autodesk.Revit.DB.Document _doc)
        {
            InitializeComponent();

            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Location = HelpForms.Position();

            btnSelectModel.Click += (sender, e) => HelpForms.btnSelectRVT(tbxPathModel);
            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;

            btnYouTube.Image = new Bitmap(Resources.YouTube_Серый);
            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Image = new Bitmap(Resources.BS_info_grey_24);
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction("Работа с отверстиями в моделях АР и КР");
            TR.TranslateForm(this);

            doc = _doc;

            Config conf = new Config("");

            tbxPathModel.Text = conf.Read("FrmUpdateGrouptbxPathModel", "");

            // Any stored value other than "1", including the "2" written on close, selects
            // selective update. A missing key defaults to full update.
            if (conf.Read("FrmUpdateGroupFormatWork", "1") == "1") rbtAllUpdate.Checked = true;
            else rbtCustomUpdate.Checked = true;

            HelpForms.GetOldSizeForm(this);

            #region ComboBox List
            cbxFormatWork.Items.AddRange(new object[] { TR.GT("Общим координатам"), TR.GT("От базовой точки до базовой") });
            string FormatWork = conf.Read("FrmUpdateGroupcbxFormatWork", "");
            // Saved text is restored only if it equals one of the two translated items. Otherwise
            // the first item, common coordinates, is selected.
            if (cbxFormatWork.Items.Contains(FormatWork)) cbxFormatWork.Text = FormatWork;
            else { if (cbxFormatWork.Items.Count > 0) cbxFormatWork.Text = cbxFormatWork.Items.Cast<string>().ToList().First(); }
            HelpForms.AutoSizeCombobox(cbxFormatWork);
            #endregion

            #region Чекбокс обновления параметров и способ обновления
            if (conf.Read("FrmUpdateGroupchbxUpdateParams", "Нет") == "Да") chbxUpdateParams.Checked = true;
            else chbxUpdateParams.Checked = false;
            // A missing key defaults to "Да", so by default all parameters are updated.
            if (conf.Read("FrmUpdateGrouprbtUpdateAll", "Да") == "Да")
            {
                rbtUpdateAll.Checked = true;
                rbtUpdateCustom.Checked = false;
            }
            else
            {
                rbtUpdateAll.Checked = false;
                rbtUpdateCustom.Checked = true;
            }
            #endregion
            // Handlers are attached only after the saved state is restored, so the restore does
            // not trigger them. The explicit call below syncs the controls once.
            chbxUpdateParams.CheckedChanged += (sender, e) => EnbleControls();
            rbtUpdateAll.CheckedChanged += (sender, e) => EnbleControls();
            EnbleControls();
        }

        private void Frm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config conf = new Config("");

            conf.Write("X", Location.X.ToString());
            conf.Write("Y", Location.Y.ToString());

            conf.Write("FrmUpdateGrouptbxPathModel", tbxPathModel.Text);

            // Stores "1" or "2"; the constructor maps only "1" back to full update.
            if (rbtAllUpdate.Checked) conf.Write("FrmUpdateGroupFormatWork", "1");
            else conf.Write("FrmUpdateGroupFormatWork", "2");

            HelpForms.SetOldSizeForm(this);

            conf.Write("FrmUpdateGroupcbxFormatWork", cbxFormatWork.Text);

            #region Записать чекбокс обновления параметров и способ обновления
            // The "Да" and "Нет" strings must match the literals the constructor compares against.
            if (chbxUpdateParams.Checked) conf.Write("FrmUpdateGroupchbxUpdateParams", "Да");
            else conf.Write("FrmUpdateGroupchbxUpdateParams", "Нет");

            if (rbtUpdateAll.Checked) conf.Write("FrmUpdateGrouprbtUpdateAll", "Да");
            else conf.Write("FrmUpdateGrouprbtUpdateAll", "Нет");
            #endregion
        }

        private void FrmUpdateGroup_Resize(object sender, EventArgs e)
        {
            // The text box widens with the form. For example, a form width of 437 gives deltaW 100
            // and a box width of 297.
            int deltaW = this.Width - 337;
            tbxPathModel.Size = new Size(197 + deltaW, 20);
        }

        /// <summary>
        /// The group is enabled only while the checkbox is ticked. The button is shown whenever
        /// "update all" is not checked, even if neither radio is checked.
        /// </summary>
        public void EnbleControls()
        {
            if (chbxUpdateParams.Checked) groupBox1.Enabled = true;
            else groupBox1.Enabled = false;
            if (!rbtUpdateAll.Checked) btnSelectParameters.Visible = true;
            else btnSelectParameters.Visible = false;
        }

        private void btnSelectParameters_Click(object sender, EventArgs e)
        {
            // With an empty path, a message is shown and no parameter dialog opens.
            if (string.IsNullOrEmpty(tbxPathModel.Text))
            {
                WF.MessageBox.Show(TR.GT("Не была выбрана модель!"));
            }
            else
            {
                // Opened modally with the current document and path; its dialog result is not used
                // here.
                FrmSelectParameters frmSelectParameters = new FrmSelectParameters(doc, tbxPathModel.Text);
                frmSelectParameters.ShowDialog();
            }
        }
    }
}
