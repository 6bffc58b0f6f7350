/*
 * A WinForms dialog lets the user pick shared parameters, family parameters and family types from
 * three checked lists, and enter find, replace, prefix and suffix text. The constructor fills the
 * lists from the caller's string lists and restores the four text boxes from Config. The
 * CheckedChanged and SelectedIndexChanged handlers enable or disable the action buttons from the
 * current check counts. On closing, the window position and the text box contents are written back
 * to Config under the same keys, so they reappear the next time the dialog opens.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using GARDELIX;

namespace SolraTro
{
    public class FrmProcessingParameter : BimForm
    {
        /// <summary>
        /// Like the other four action buttons, it has DialogResult.OK, so a click closes the dialog
        /// with OK. The control fields are public, so code holding the form can read the check
        /// state and text after it closes.
        /// </summary>
        public Button btnOk;
        public CheckedListBox cbxSharedParameters;
        public Button btnToFamilyParameter;
        /// <summary>
        /// tbx1 to tbx4 sit under the Find, Replace, Prefix and Suffix labels, and each is saved
        /// under its own "DeleteSharedParameterFrmtbxN" key.
        /// </summary>
        public TextBox tbx1;
        public TextBox tbx2;
        private Label label1;
        private Label label2;
        /// <summary>
        /// Holds the family type names passed in as TypesNames.
        /// </summary>
        public CheckedListBox cbx2;
        private CheckBox cbx3;
        private Label label3;
        private Label label4;
        public TextBox tbx4;
        public TextBox tbx3;
        private Label label5;
        public Button btnTOFamPar;
        public CheckedListBox cbxParameters;
        private Label label7;
        public Button btnRename;
        private CheckBox cbx5;
        private CheckBox cbx6;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private GroupBox groupBox3;
        private Button btnYouTube;
        public Button btnClearValue;
        private Button btnGuide;

        /// <summary>
        /// The three lists become the items of cbxSharedParameters, cbx2 and cbxParameters, in that
        /// order and unchanged.
        /// </summary>
        public FrmProcessingParameter(List<string> ListParName, List<string> TypesNames, List<string> ListParFamilyName)
        {
            InitializeComponent();

            this.KeyDown += new KeyEventHandler((sender, e) => HelpForms.Form1_KeyDown(e, this));
            this.Location = HelpForms.Position();

            btnYouTube.Click += new EventHandler((sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1)));
            btnYouTube.MouseEnter += new EventHandler((sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube));
            btnYouTube.MouseLeave += new EventHandler(HelpForms.btnYouTube_MouseLeave);
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);
            TR.TranslateForm(this);

            btnGuide.MouseEnter += new EventHandler(HelpForms.btnGuide_MouseEnter);
            btnGuide.MouseLeave += new EventHandler(HelpForms.btnGuide_MouseLeave);
            btnGuide.Click += new EventHandler((sender, e) => HelpForms.OpenInstruction(namePlug));
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);

            // Each list passes its own shift flag and last index by ref, so the shared HelpForms
            // handlers update state that belongs to that list alone.
            cbxSharedParameters.ItemCheck += new ItemCheckEventHandler((sender, e) => HelpForms.CheckListBox_ItemCheck(sender, e, ref isShiftPressedSharedParameters, ref lastIndexSharedParameters));
            cbxSharedParameters.KeyDown += new KeyEventHandler((sender, e) => HelpForms.CheckListBox_KeyDown(sender, e, ref isShiftPressedSharedParameters));
            cbxSharedParameters.KeyUp += new KeyEventHandler((sender, e) => HelpForms.CheckListBox_KeyUp(sender, e, ref isShiftPressedSharedParameters));
            cbxSharedParameters.MouseDown += new MouseEventHandler((sender, e) => HelpForms.CheckListBox_MouseDown(sender, e, ref isShiftPressedSharedParameters, cbxSharedParameters, ref lastIndexSharedParameters));

            cbxParameters.ItemCheck += new ItemCheckEventHandler((sender, e) => HelpForms.CheckListBox_ItemCheck(sender, e, ref isShiftPressedParameters, ref lastIndexParameters));
            cbxParameters.KeyDown += new KeyEventHandler((sender, e) => HelpForms.CheckListBox_KeyDown(sender, e, ref isShiftPressedParameters));
            cbxParameters.KeyUp += new KeyEventHandler((sender, e) => HelpForms.CheckListBox_KeyUp(sender, e, ref isShiftPressedParameters));
            cbxParameters.MouseDown += new MouseEventHandler((sender, e) => HelpForms.CheckListBox_MouseDown(sender, e, ref isShiftPressedParameters, cbxParameters, ref lastIndexParameters));

 
            // Every Read supplies "" as the default, so a key that is not yet stored leaves its
            // text box empty.
            Config config = new Config("");

            cbxSharedParameters.Items.AddRange(ListParName.ToArray());
            cbx2.Items.AddRange(TypesNames.ToArray());

            cbxParameters.Items.AddRange(ListParFamilyName.ToArray()); 

            string tbx1Input = config.Read("DeleteSharedParameterFrmtbx1","");
            tbx1.Text = tbx1Input;

            string tbx2Input = config.Read("DeleteSharedParameterFrmtbx2","");
            tbx2.Text = tbx2Input;

            string tbx3Input = config.Read("DeleteSharedParameterFrmtbx3", "");
            tbx3.Text = tbx3Input;

            string tbx4Input = config.Read("DeleteSharedParameterFrmtbx4","");
            tbx4.Text = tbx4Input;

            // Four action buttons start disabled and stay so until some check count becomes
            // non-zero. btnClearValue is not set here.
            btnTOFamPar.Enabled = false;
            btnToFamilyParameter.Enabled = false;
            btnRename.Enabled = false;

            btnOk.Enabled = false;
        }

        /// <summary>
        /// Runs on every close, whichever button closed the form. The position is written as
        /// decimal strings under "X" and "Y".
        /// </summary>
        private void DeleteSharedParameterFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Config config = new Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());

            config.Write("DeleteSharedParameterFrmtbx1", tbx1.Text);
            config.Write("DeleteSharedParameterFrmtbx2", tbx2.Text);
            config.Write("DeleteSharedParameterFrmtbx3", tbx3.Text);
            config.Write("DeleteSharedParameterFrmtbx4", tbx4.Text);
        }

        /// <summary>
        /// Applies the "select all" state to every shared parameter and then recounts the checks.
        /// With an empty list the count stays 0, so the buttons are disabled even while cbx3 is
        /// ticked.
        /// </summary>
        private void cbx3_CheckedChanged(object sender, EventArgs e)
        {
           
            for (int i = 0; i < cbxSharedParameters.Items.Count; i++)
            {
                cbxSharedParameters.SetItemChecked(i, cbx3.Checked);
            }
            if (cbxSharedParameters.CheckedItems.Count > 0)
            {
                btnTOFamPar.Enabled = true;
                btnToFamilyParameter.Enabled = true;
                btnOk.Enabled = true;
            }
            else
            {
                btnTOFamPar.Enabled = false;
                btnToFamilyParameter.Enabled = false;
                btnOk.Enabled = false;

            }
        }

        /// <summary>
        /// cbx5 and cbx6 both set btnRename and btnOk, so the last one toggled decides. Checking
        /// all types and then unchecking all family parameters disables Rename even though types
        /// are still checked.
        /// </summary>
        private void cbx5_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbxParameters.Items.Count; i++)
            {
                cbxParameters.SetItemChecked(i, cbx5.Checked);
            }
            if (cbxParameters.CheckedItems.Count > 0)
            {
                btnRename.Enabled = true;
                btnOk.Enabled = true;
            }
            else
            {
                btnRename.Enabled = false;
                btnOk.Enabled = false;
            }
        }

        private void cbx6_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < cbx2.Items.Count; i++)
            {
                cbx2.SetItemChecked(i, cbx6.Checked);
            }
            if (cbx2.CheckedItems.Count > 0)
            {
                btnRename.Enabled = true;
                btnOk.Enabled = true;
            }
            else
            {
                btnRename.Enabled = false;
                btnOk.Enabled = false;
            }
        }

        /// <summary>
        /// Only this handler and the two below touch btnClearValue. Here it follows the shared
        /// parameter check count.
        /// </summary>
        private void cbxSharedParameters_SelectedIndexChanged(object sender,EventArgs e)
        {
            if (cbxSharedParameters.CheckedItems.Count > 0)
            {
                btnTOFamPar.Enabled = true;
                btnToFamilyParameter.Enabled = true;
                btnOk.Enabled = true;
                btnClearValue.Enabled = true;
            }
            else
            {
                btnTOFamPar.Enabled = false;
                btnToFamilyParameter.Enabled = false;
                btnOk.Enabled = false;
                btnClearValue.Enabled = false;
            }
        }

        /// <summary>
        /// With family parameters checked, Clear Value also needs at least one type checked. For
        /// example, 2 parameters and 0 types give Rename enabled and Clear Value disabled.
        /// </summary>
        private void cbxParameters_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbxParameters.CheckedItems.Count > 0)
            {
                btnRename.Enabled = true;
                btnOk.Enabled = true;
                if (cbx2.CheckedItems.Count > 0) btnClearValue.Enabled = true;
                else btnClearValue.Enabled = false;
            }
            else
            {
                btnRename.Enabled = false;
                btnOk.Enabled = false;
                btnClearValue.Enabled = false;
            }
        }

        /// <summary>
        /// When the type count drops to 0, btnClearValue keeps whatever state it had before.
        /// </summary>
        private void cbx2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cbx2.CheckedItems.Count > 0)
            {
                btnRename.Enabled = true;
                btnOk.Enabled = true;
                if (cbxSharedParameters.CheckedItems.Count > 0 || cbx2.CheckedItems.Count > 0) btnClearValue.Enabled = true;
            }
            else
            {
                btnRename.Enabled = false;
                btnOk.Enabled = false;
            }
        }
        #region Код перетаскивания и shift

        /// <summary>
        /// Последний индекс элемента при clickу в окне SharedParameters
        /// </summary>
        int lastIndexSharedParameters = -1; 

        /// <summary>
        ///  флаг для отслеживания нажатия Shift в окне SharedParameters
        /// </summary>
        bool isShiftPressedSharedParameters = false;


        /// <summary>
        /// Последний индекс элемента при clickу в окне cbxParameters
        /// </summary>
        int lastIndexParameters = -1;

        /// <summary>
        ///  флаг для отслеживания нажатия Shift в окне cbxParameters
        /// </summary>
        bool isShiftPressedParameters = false;

        #endregion

        /// <summary>
        /// Passed to the help handlers to choose the video link and the instruction for this
        /// dialog.
        /// </summary>
        private string namePlug = "Типы и параметры";

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container only when called from Dispose(true), then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// StartPosition is Manual, so the Location set in the constructor is used. KeyPreview lets
        /// the form's KeyDown handler see keys before the focused control does.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.cbxSharedParameters = new System.Windows.Forms.CheckedListBox();
            this.btnToFamilyParameter = new System.Windows.Forms.Button();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbx2 = new System.Windows.Forms.CheckedListBox();
            this.cbx3 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbx4 = new System.Windows.Forms.TextBox();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnTOFamPar = new System.Windows.Forms.Button();
            this.cbxParameters = new System.Windows.Forms.CheckedListBox();
            this.label7 = new System.Windows.Forms.Label();
            this.btnRename = new System.Windows.Forms.Button();
            this.cbx5 = new System.Windows.Forms.CheckBox();
            this.cbx6 = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnClearValue = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(316, 672);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(285, 25);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Удалить";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // cbxSharedParameters
            // 
            this.cbxSharedParameters.AllowDrop = true;
            this.cbxSharedParameters.CheckOnClick = true;
            this.cbxSharedParameters.FormattingEnabled = true;
            this.cbxSharedParameters.Location = new System.Drawing.Point(17, 47);
            this.cbxSharedParameters.Name = "cbxSharedParameters";
            this.cbxSharedParameters.Size = new System.Drawing.Size(257, 256);
            this.cbxSharedParameters.TabIndex = 0;
            this.cbxSharedParameters.SelectedIndexChanged += new System.EventHandler(this.cbxSharedParameters_SelectedIndexChanged);
            // 
            // btnToFamilyParameter
            // 
            this.btnToFamilyParameter.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnToFamilyParameter.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnToFamilyParameter.Location = new System.Drawing.Point(316, 610);
            this.btnToFamilyParameter.Name = "btnToFamilyParameter";
            this.btnToFamilyParameter.Size = new System.Drawing.Size(285, 25);
            this.btnToFamilyParameter.TabIndex = 0;
            this.btnToFamilyParameter.Text = "Перевести в параметр семейства и удалить";
            this.btnToFamilyParameter.UseVisualStyleBackColor = true;
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(17, 49);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(246, 23);
            this.tbx1.TabIndex = 3;
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(17, 92);
            this.tbx2.Name = "tbx2";
            this.tbx2.Size = new System.Drawing.Size(246, 23);
            this.tbx2.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(14, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 15);
            this.label1.TabIndex = 4;
            this.label1.Text = "Найти";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 74);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 15);
            this.label2.TabIndex = 4;
            this.label2.Text = "Заменить";
            // 
            // cbx2
            // 
            this.cbx2.AllowDrop = true;
            this.cbx2.CheckOnClick = true;
            this.cbx2.FormattingEnabled = true;
            this.cbx2.Location = new System.Drawing.Point(15, 24);
            this.cbx2.Name = "cbx2";
            this.cbx2.Size = new System.Drawing.Size(257, 274);
            this.cbx2.TabIndex = 0;
            this.cbx2.SelectedIndexChanged += new System.EventHandler(this.cbx2_SelectedIndexChanged);
            // 
            // cbx3
            // 
            this.cbx3.AutoSize = true;
            this.cbx3.Location = new System.Drawing.Point(17, 314);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(94, 19);
            this.cbx3.TabIndex = 5;
            this.cbx3.Text = "Выбрать все";
            this.cbx3.UseVisualStyleBackColor = true;
            this.cbx3.CheckedChanged += new System.EventHandler(this.cbx3_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(14, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 15);
            this.label3.TabIndex = 7;
            this.label3.Text = "Префикс";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(14, 159);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 15);
            this.label4.TabIndex = 8;
            this.label4.Text = "Суффикс";
            // 
            // tbx4
            // 
            this.tbx4.Location = new System.Drawing.Point(17, 177);
            this.tbx4.Name = "tbx4";
            this.tbx4.Size = new System.Drawing.Size(246, 23);
            this.tbx4.TabIndex = 9;
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(17, 136);
            this.tbx3.Name = "tbx3";
            this.tbx3.Size = new System.Drawing.Size(246, 23);
            this.tbx3.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 15);
            this.label5.TabIndex = 4;
            this.label5.Text = "Обшие параметры";
            // 
            // btnTOFamPar
            // 
            this.btnTOFamPar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnTOFamPar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnTOFamPar.Location = new System.Drawing.Point(316, 579);
            this.btnTOFamPar.Name = "btnTOFamPar";
            this.btnTOFamPar.Size = new System.Drawing.Size(285, 25);
            this.btnTOFamPar.TabIndex = 0;
            this.btnTOFamPar.Text = "Перевести в параметр семейства";
            this.btnTOFamPar.UseVisualStyleBackColor = true;
            // 
            // cbxParameters
            // 
            this.cbxParameters.AllowDrop = true;
            this.cbxParameters.CheckOnClick = true;
            this.cbxParameters.FormattingEnabled = true;
            this.cbxParameters.Location = new System.Drawing.Point(307, 47);
            this.cbxParameters.Name = "cbxParameters";
            this.cbxParameters.Size = new System.Drawing.Size(257, 256);
            this.cbxParameters.TabIndex = 0;
            this.cbxParameters.SelectedIndexChanged += new System.EventHandler(this.cbxParameters_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(307, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 15);
            this.label7.TabIndex = 4;
            this.label7.Text = "Параметры семейства";
            // 
            // btnRename
            // 
            this.btnRename.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnRename.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnRename.Location = new System.Drawing.Point(316, 641);
            this.btnRename.Name = "btnRename";
            this.btnRename.Size = new System.Drawing.Size(285, 25);
            this.btnRename.TabIndex = 0;
            this.btnRename.Text = "Переименовать";
            this.btnRename.UseVisualStyleBackColor = true;
            // 
            // cbx5
            // 
            this.cbx5.AutoSize = true;
            this.cbx5.Location = new System.Drawing.Point(307, 314);
            this.cbx5.Name = "cbx5";
            this.cbx5.Size = new System.Drawing.Size(94, 19);
            this.cbx5.TabIndex = 5;
            this.cbx5.Text = "Выбрать все";
            this.cbx5.UseVisualStyleBackColor = true;
            this.cbx5.CheckedChanged += new System.EventHandler(this.cbx5_CheckedChanged);
            // 
            // cbx6
            // 
            this.cbx6.AutoSize = true;
            this.cbx6.Location = new System.Drawing.Point(15, 304);
            this.cbx6.Name = "cbx6";
            this.cbx6.Size = new System.Drawing.Size(94, 19);
            this.cbx6.TabIndex = 5;
            this.cbx6.Text = "Выбрать все";
            this.cbx6.UseVisualStyleBackColor = true;
            this.cbx6.CheckedChanged += new System.EventHandler(this.cbx6_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.cbxSharedParameters);
            this.groupBox1.Controls.Add(this.cbxParameters);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cbx3);
            this.groupBox1.Controls.Add(this.cbx5);
            this.groupBox1.Location = new System.Drawing.Point(15, 14);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(586, 339);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выбор параметров семейства";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnGuide);
            this.groupBox2.Controls.Add(this.btnYouTube);
            this.groupBox2.Controls.Add(this.cbx2);
            this.groupBox2.Controls.Add(this.cbx6);
            this.groupBox2.Location = new System.Drawing.Point(15, 363);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(285, 370);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Выбор типоразмеров семейств";
            // 
            // btnGuide
            // 
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::SolraTro.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(240, 331);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 35;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::SolraTro.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(194, 331);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 21;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbx4);
            this.groupBox3.Controls.Add(this.tbx1);
            this.groupBox3.Controls.Add(this.tbx2);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.tbx3);
            this.groupBox3.Location = new System.Drawing.Point(316, 363);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(285, 210);
            this.groupBox3.TabIndex = 12;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Изменить наименования параметра или типа";
            // 
            // btnClearValue
            // 
            this.btnClearValue.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnClearValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnClearValue.Location = new System.Drawing.Point(316, 703);
            this.btnClearValue.Name = "btnClearValue";
            this.btnClearValue.Size = new System.Drawing.Size(285, 25);
            this.btnClearValue.TabIndex = 13;
            this.btnClearValue.Text = "Обнулить значение";
            this.btnClearValue.UseVisualStyleBackColor = true;
            // 
            // FrmProcessingParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(613, 743);
            this.Controls.Add(this.btnClearValue);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnTOFamPar);
            this.Controls.Add(this.btnToFamilyParameter);
            this.Controls.Add(this.btnRename);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmProcessingParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Обработка типов и параметров";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DeleteSharedParameterFrm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
