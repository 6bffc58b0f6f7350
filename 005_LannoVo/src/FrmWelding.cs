/*
 * Shows a small tool window of weld-seam settings and records which of eleven action buttons the
 * user last pressed in the public formatWork field. The constructor reads every control's starting
 * value from a GARDELIX.Config store and fills the line-type list from the Revit document. The
 * FormClosing handler writes those same keys back, so the next opening shows what the user left.
 * The button clicks only set formatWork; they do not close the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace LannoVo
{
    /// <summary>
    /// Weld placement settings window. It loads its state from GARDELIX.Config on open, saves it on
    /// close, and exposes the picked weld type through formatWork.
    /// </summary>
    public class FrmWelding : BimForm
    {
        private Autodesk.Revit.DB.Document _doc;
        private Autodesk.Revit.DB.FamilyInstance _newFamIns;
        private double _x;

        public TextBox tbxLength;
        public RadioButton rbtLeft;
        public RadioButton rbtRight;
        private Label label1;
        private Label label2;
        public TextBox tbxSize;
        public CheckBox chbxChain;
        public CheckBox chbxSeveral;
        public CheckBox chbxOrto;
        public CheckBox chbxAddLine;
        public Button btnAngleSiteVisible;
        public ComboBox cbxTypeLine;
        public Button btnAngleSiteNotVisible;
        private Label label3;
        public TextBox tbxGap;
        public Button btnAlignSiteVisible;
        public Button btnAlignSiteNoVisible;
        public Button btnAnglePumpVisible;
        public Button btnAnglePumpNoVisible;
        public Button btnAlignPumpVisible;
        public Button btnAlignPumpNoVisible;
        public Button btnUpdateScale;
        public Button btnWeldingSection;
        public Button btnWeldingSectionCustom;
        private PictureBox pictureBox1;
        private PictureBox pictureBox2;
        private PictureBox pictureBox3;
        /// <summary>
        /// Stays 0 until a button is clicked, then holds 1 to 11, one number per button as wired in
        /// the constructor; its final value is saved under FrmWeldingTypeWork.
        /// </summary>
        public int formatWork = 0;
        private System.ComponentModel.IContainer components = null;
        public FrmWelding(Autodesk.Revit.DB.Document doc)
        {
            _designerSize = new Size(223, 289);
            InitializeComponent();
            _doc = doc;
            // Escape or Enter in the form or any of these controls closes the window.
            this.KeyDown += Form1_KeyDown;
            tbxSize.KeyDown += Form1_KeyDown;
            tbxLength.KeyDown += Form1_KeyDown;
            rbtLeft.KeyDown += Form1_KeyDown;
            rbtRight.KeyDown += Form1_KeyDown;
            // Any change to these checkboxes re-runs EnableControls, so the dependent controls
            // follow at once.
            chbxSeveral.CheckedChanged += (sender, e) => EnableControls();
            chbxOrto.CheckedChanged += (sender, e) => EnableControls();
            chbxChain.CheckedChanged += (sender, e) => EnableControls();

            btnAngleSiteVisible.Click += (sender, e) => SetFormatWork(1);
            btnAngleSiteNotVisible.Click += (sender, e) => SetFormatWork(2);
            btnAlignSiteVisible.Click += (sender, e) => SetFormatWork(3);
            btnAlignSiteNoVisible.Click += (sender, e) => SetFormatWork(4);
            btnAnglePumpVisible.Click += (sender, e) => SetFormatWork(5);
            btnAnglePumpNoVisible.Click += (sender, e) => SetFormatWork(6);
            btnAlignPumpVisible.Click += (sender, e) => SetFormatWork(7);
            btnAlignPumpNoVisible.Click += (sender, e) => SetFormatWork(8);
            btnUpdateScale.Click += (sender, e) => SetFormatWork(9);
            btnWeldingSection.Click += (sender, e) => SetFormatWork(10);
            btnWeldingSectionCustom.Click += (sender, e) => SetFormatWork(11);

            chbxAddLine.CheckedChanged += (sender, e) => EnableControls();
            TR.TranslateForm(this);
            Location = HelpForms.Position();
            GARDELIX.Config config = new GARDELIX.Config("");
            string typeWork = config.Read("FrmWeldingTypeWork", "1");
            // Only values 1 to 8 move a button to TabIndex 0; a saved 0 (closed without a click)
            // or 9 to 11 keeps the designer's tab order.
            if (typeWork == "1") btnAngleSiteVisible.TabIndex = 0;
            if (typeWork == "2") btnAngleSiteNotVisible.TabIndex = 0;
            if (typeWork == "3") btnAlignSiteVisible.TabIndex = 0;
            if (typeWork == "4") btnAlignSiteNoVisible.TabIndex = 0;
            if (typeWork == "5") btnAnglePumpVisible.TabIndex = 0;
            if (typeWork == "6") btnAnglePumpNoVisible.TabIndex = 0;
            if (typeWork == "7") btnAlignPumpVisible.TabIndex = 0;
            if (typeWork == "8") btnAlignPumpNoVisible.TabIndex = 0;
            tbxSize.Text = config.Read("FrmWeldingtbxSize", "2");
            tbxLength.Text= config.Read("FrmWeldingtbxLength", "3");

            // This key holds the direction choice: "1" means left, and any other stored value
            // means right.
            if (config.Read("FrmWeldingFormatWork", "1") == "1") 
            {
                rbtLeft.Checked = true; rbtRight.Checked = false;
            }
            else
            {
                rbtLeft.Checked = false; rbtRight.Checked = true;
            }
            // Flags are stored as the words "Да"/"Нет"; any value other than "Да", including a
            // missing key, leaves the box unchecked.
            if (config.Read("FrmWeldingchbxChain", "Нет") == "Да") chbxChain.Checked = true; else chbxChain.Checked = false;
            if (config.Read("FrmWeldingchbxSeveral", "Нет") == "Да") chbxSeveral.Checked = true; else chbxSeveral.Checked = false;
            if (config.Read("FrmWeldingchbxOrto", "Нет") == "Да") chbxOrto.Checked = true; else chbxOrto.Checked = false;
            if (config.Read("FrmWeldingchbxAddLine", "Нет") == "Да") chbxAddLine.Checked = true; else chbxAddLine.Checked = false;

            List<string> namesTypesLines = new List<string>();
            // The line-type names are read inside a transaction that is rolled back, so nothing
            // done during the read remains in the document.
            using (Autodesk.Revit.DB.Transaction t = new Autodesk.Revit.DB.Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Считывание всех типов линий"));
                namesTypesLines = HelpWeldingExtraLine.GetLinesTypes(doc).Select(x => x.Name).ToList();
                t.RollBack();
            }
            tbxGap.Text = config.Read("FrmWeldingtbxGap", "2");

            namesTypesLines.Sort(new NameComparer());
            cbxTypeLine.Items.AddRange(namesTypesLines.ToArray());
            string typeLineSelect = config.Read("FrmWeldingcbxTypeLine", "");
            // The saved line type is restored only if that name still exists; otherwise the first
            // sorted name is used, and an empty list leaves the text blank.
            if (namesTypesLines.Contains(typeLineSelect)) cbxTypeLine.Text = typeLineSelect;
            else
            {
                if (namesTypesLines.Count != 0) cbxTypeLine.Text = namesTypesLines[0];
            }
            HelpForms.AutoSizeCombobox(cbxTypeLine);
            // Called explicitly because assigning Checked the value it already has raises no
            // CheckedChanged, so restored unchecked boxes would never update the enabled state.
            EnableControls();
        }


        /// <summary>
        /// Wired to FormClosing in InitializeComponent; it also saves the window position under the
        /// shared keys X and Y.
        /// </summary>
        private void FindChangeFrm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmWeldingtbxSize", tbxSize.Text);
            config.Write("FrmWeldingtbxLength", tbxLength.Text);
            // The left/right choice goes under FrmWeldingFormatWork, while the button choice goes
            // under FrmWeldingTypeWork at the end.
            if (rbtLeft.Checked) config.Write("FrmWeldingFormatWork", "1"); else config.Write("FrmWeldingFormatWork", "2"); 
            if (chbxChain.Checked) config.Write("FrmWeldingchbxChain", "Да"); else config.Write("FrmWeldingchbxChain", "Нет");
            if (chbxSeveral.Checked) config.Write("FrmWeldingchbxSeveral", "Да"); else config.Write("FrmWeldingchbxSeveral", "Нет");
            if (chbxOrto.Checked) config.Write("FrmWeldingchbxOrto", "Да"); else config.Write("FrmWeldingchbxOrto", "Нет");
            if (chbxAddLine.Checked) config.Write("FrmWeldingchbxAddLine", "Да"); else config.Write("FrmWeldingchbxAddLine", "Нет");
            config.Write("FrmWeldingcbxTypeLine", cbxTypeLine.Text);
            config.Write("FrmWeldingtbxGap", tbxGap.Text);
            // If no button was clicked this session, 0 is written.
            config.Write("FrmWeldingTypeWork", Convert.ToString(formatWork));
        }
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Shift+Enter or Ctrl+Escape does not match and leaves
            // the window open.
            if (e.KeyData == Keys.Escape || e.KeyData == Keys.Enter) this.Close();
        }
        private void EnableControls()
        {
            // Chain is usable only together with Several, and the line-type list only when Add
            // line is checked; unchecking the parent disables the child but keeps its checked
            // value.
            if (chbxSeveral.Checked) chbxChain.Enabled = true; else chbxChain.Enabled = false;
            if (chbxAddLine.Checked) cbxTypeLine.Enabled = true; else cbxTypeLine.Enabled = false;
        }
        private void SetFormatWork(int formatWork)
        {
            this.formatWork = formatWork;
        }
        /// <summary>
        /// Releases the designer component container when it exists, then lets the base form
        /// dispose its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates and places every control, sets the form to a fixed tool window with KeyPreview
        /// on and manual start position, and attaches the closing handler; the constructor relies
        /// on all controls existing once this returns.
        /// </summary>
        private void InitializeComponent()
        {
            tbxSize = new TextBox();
            tbxLength = new TextBox();
            rbtLeft = new RadioButton();
            rbtRight = new RadioButton();
            label1 = new Label();
            label2 = new Label();
            chbxChain = new CheckBox();
            chbxSeveral = new CheckBox();
            chbxOrto = new CheckBox();
            chbxAddLine = new CheckBox();
            cbxTypeLine = new ComboBox();
            label3 = new Label();
            tbxGap = new TextBox();
            pictureBox3 = new PictureBox();
            pictureBox2 = new PictureBox();
            pictureBox1 = new PictureBox();
            btnWeldingSectionCustom = new Button();
            btnWeldingSection = new Button();
            btnUpdateScale = new Button();
            btnAlignPumpNoVisible = new Button();
            btnAlignPumpVisible = new Button();
            btnAnglePumpNoVisible = new Button();
            btnAnglePumpVisible = new Button();
            btnAlignSiteNoVisible = new Button();
            btnAlignSiteVisible = new Button();
            btnAngleSiteNotVisible = new Button();
            btnAngleSiteVisible = new Button();
            ((System.ComponentModel.ISupportInitialize)pictureBox3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // tbxSize
            // 
            tbxSize.Location = new Point(86, 7);
            tbxSize.Name = "tbxSize";
            tbxSize.Size = new Size(40, 23);
            tbxSize.TabIndex = 1;
            // 
            // tbxLength
            // 
            tbxLength.Location = new Point(86, 32);
            tbxLength.Name = "tbxLength";
            tbxLength.Size = new Size(40, 23);
            tbxLength.TabIndex = 1;
            // 
            // rbtLeft
            // 
            rbtLeft.AutoSize = true;
            rbtLeft.Location = new Point(10, 98);
            rbtLeft.Margin = new Padding(2);
            rbtLeft.Name = "rbtLeft";
            rbtLeft.Size = new Size(58, 19);
            rbtLeft.TabIndex = 4;
            rbtLeft.TabStop = true;
            rbtLeft.Text = "Влево";
            rbtLeft.UseVisualStyleBackColor = true;
            // 
            // rbtRight
            // 
            rbtRight.AutoSize = true;
            rbtRight.Location = new Point(10, 119);
            rbtRight.Margin = new Padding(2);
            rbtRight.Name = "rbtRight";
            rbtRight.Size = new Size(65, 19);
            rbtRight.TabIndex = 5;
            rbtRight.TabStop = true;
            rbtRight.Text = "Вправо";
            rbtRight.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(34, 10);
            label1.Name = "label1";
            label1.Size = new Size(47, 15);
            label1.TabIndex = 6;
            label1.Text = "Высота";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(34, 35);
            label2.Name = "label2";
            label2.Size = new Size(42, 15);
            label2.TabIndex = 7;
            label2.Text = "Длина";
            // 
            // chbxChain
            // 
            chbxChain.AutoSize = true;
            chbxChain.Location = new Point(10, 167);
            chbxChain.Name = "chbxChain";
            chbxChain.Size = new Size(74, 19);
            chbxChain.TabIndex = 8;
            chbxChain.Text = "Цепочка";
            chbxChain.UseVisualStyleBackColor = true;
            // 
            // chbxSeveral
            // 
            chbxSeveral.AutoSize = true;
            chbxSeveral.Location = new Point(10, 144);
            chbxSeveral.Name = "chbxSeveral";
            chbxSeveral.Size = new Size(86, 19);
            chbxSeveral.TabIndex = 9;
            chbxSeveral.Text = "Несколько";
            chbxSeveral.UseVisualStyleBackColor = true;
            // 
            // chbxOrto
            // 
            chbxOrto.AutoSize = true;
            chbxOrto.Location = new Point(10, 188);
            chbxOrto.Name = "chbxOrto";
            chbxOrto.Size = new Size(54, 19);
            chbxOrto.TabIndex = 10;
            chbxOrto.Text = "Орто";
            chbxOrto.UseVisualStyleBackColor = true;
            // 
            // chbxAddLine
            // 
            chbxAddLine.AutoSize = true;
            chbxAddLine.Location = new Point(10, 211);
            chbxAddLine.Name = "chbxAddLine";
            chbxAddLine.Size = new Size(125, 19);
            chbxAddLine.TabIndex = 11;
            chbxAddLine.Text = "Достроить линию";
            chbxAddLine.UseVisualStyleBackColor = true;
            // 
            // cbxTypeLine
            // 
            cbxTypeLine.FormattingEnabled = true;
            cbxTypeLine.Location = new Point(10, 234);
            cbxTypeLine.Name = "cbxTypeLine";
            cbxTypeLine.Size = new Size(115, 23);
            cbxTypeLine.TabIndex = 12;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point(34, 61);
            label3.Name = "label3";
            label3.Size = new Size(50, 15);
            label3.TabIndex = 15;
            label3.Text = "Пробел";
            // 
            // tbxGap
            // 
            tbxGap.Location = new Point(86, 58);
            tbxGap.Name = "tbxGap";
            tbxGap.Size = new Size(40, 23);
            tbxGap.TabIndex = 14;
            // 
            // pictureBox3
            // 
            pictureBox3.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox3.Image = Properties.Resources.BS_Сварка_шов_шаг_16;
            pictureBox3.InitialImage = null;
            pictureBox3.Location = new Point(10, 59);
            pictureBox3.Name = "pictureBox3";
            pictureBox3.Size = new Size(16, 16);
            pictureBox3.TabIndex = 27;
            pictureBox3.TabStop = false;
            // 
            // pictureBox2
            // 
            pictureBox2.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox2.Image = Properties.Resources.BS_Сварка_шов_длина_16;
            pictureBox2.InitialImage = null;
            pictureBox2.Location = new Point(10, 33);
            pictureBox2.Name = "pictureBox2";
            pictureBox2.Size = new Size(16, 16);
            pictureBox2.TabIndex = 26;
            pictureBox2.TabStop = false;
            // 
            // pictureBox1
            // 
            pictureBox1.BackgroundImage = Properties.Resources.BS_Сварка_шов_высота_16;
            pictureBox1.BackgroundImageLayout = ImageLayout.Zoom;
            pictureBox1.InitialImage = null;
            pictureBox1.Location = new Point(10, 7);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(16, 16);
            pictureBox1.TabIndex = 25;
            pictureBox1.TabStop = false;
            // 
            // btnWeldingSectionCustom
            // 
            btnWeldingSectionCustom.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnWeldingSectionCustom.Image = Properties.Resources.BS_Шов_точка_не_90_32;
            btnWeldingSectionCustom.Location = new Point(177, 192);
            btnWeldingSectionCustom.Name = "btnWeldingSectionCustom";
            btnWeldingSectionCustom.Size = new Size(40, 40);
            btnWeldingSectionCustom.TabIndex = 24;
            btnWeldingSectionCustom.UseVisualStyleBackColor = true;
            // 
            // btnWeldingSection
            // 
            btnWeldingSection.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnWeldingSection.Image = Properties.Resources.BS_Шов_точка_90_32;
            btnWeldingSection.Location = new Point(131, 192);
            btnWeldingSection.Name = "btnWeldingSection";
            btnWeldingSection.Size = new Size(40, 40);
            btnWeldingSection.TabIndex = 23;
            btnWeldingSection.UseVisualStyleBackColor = true;
            // 
            // btnUpdateScale
            // 
            btnUpdateScale.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnUpdateScale.Image = Properties.Resources.Обновить_масштаб_сварки_32;
            btnUpdateScale.Location = new Point(131, 238);
            btnUpdateScale.Name = "btnUpdateScale";
            btnUpdateScale.Size = new Size(40, 40);
            btnUpdateScale.TabIndex = 22;
            btnUpdateScale.UseVisualStyleBackColor = true;
            // 
            // btnAlignPumpNoVisible
            // 
            btnAlignPumpNoVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAlignPumpNoVisible.Image = Properties.Resources.BS_Шов_С_Зав_невид_32;
            btnAlignPumpNoVisible.Location = new Point(177, 146);
            btnAlignPumpNoVisible.Name = "btnAlignPumpNoVisible";
            btnAlignPumpNoVisible.Size = new Size(40, 40);
            btnAlignPumpNoVisible.TabIndex = 21;
            btnAlignPumpNoVisible.UseVisualStyleBackColor = true;
            // 
            // btnAlignPumpVisible
            // 
            btnAlignPumpVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAlignPumpVisible.Image = Properties.Resources.BS_Шов_С_Зав_вид_32;
            btnAlignPumpVisible.Location = new Point(131, 146);
            btnAlignPumpVisible.Name = "btnAlignPumpVisible";
            btnAlignPumpVisible.Size = new Size(40, 40);
            btnAlignPumpVisible.TabIndex = 20;
            btnAlignPumpVisible.UseVisualStyleBackColor = true;
            // 
            // btnAnglePumpNoVisible
            // 
            btnAnglePumpNoVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAnglePumpNoVisible.Image = Properties.Resources.BS_Шов_Т_Зав_невид_32;
            btnAnglePumpNoVisible.Location = new Point(177, 100);
            btnAnglePumpNoVisible.Name = "btnAnglePumpNoVisible";
            btnAnglePumpNoVisible.Size = new Size(40, 40);
            btnAnglePumpNoVisible.TabIndex = 19;
            btnAnglePumpNoVisible.UseVisualStyleBackColor = true;
            // 
            // btnAnglePumpVisible
            // 
            btnAnglePumpVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAnglePumpVisible.Image = Properties.Resources.BS_Шов_Т_Зав_вид_32;
            btnAnglePumpVisible.Location = new Point(131, 100);
            btnAnglePumpVisible.Name = "btnAnglePumpVisible";
            btnAnglePumpVisible.Size = new Size(40, 40);
            btnAnglePumpVisible.TabIndex = 18;
            btnAnglePumpVisible.UseVisualStyleBackColor = true;
            // 
            // btnAlignSiteNoVisible
            // 
            btnAlignSiteNoVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAlignSiteNoVisible.Image = Properties.Resources.BS_Шов_С_Монт_невид_32;
            btnAlignSiteNoVisible.Location = new Point(177, 53);
            btnAlignSiteNoVisible.Name = "btnAlignSiteNoVisible";
            btnAlignSiteNoVisible.Size = new Size(40, 40);
            btnAlignSiteNoVisible.TabIndex = 17;
            btnAlignSiteNoVisible.UseVisualStyleBackColor = true;
            // 
            // btnAlignSiteVisible
            // 
            btnAlignSiteVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAlignSiteVisible.Image = Properties.Resources.BS_Шов_С_Монт_вид_32;
            btnAlignSiteVisible.Location = new Point(131, 53);
            btnAlignSiteVisible.Name = "btnAlignSiteVisible";
            btnAlignSiteVisible.Size = new Size(40, 40);
            btnAlignSiteVisible.TabIndex = 16;
            btnAlignSiteVisible.UseVisualStyleBackColor = true;
            // 
            // btnAngleSiteNotVisible
            // 
            btnAngleSiteNotVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAngleSiteNotVisible.Image = Properties.Resources.BS_Шов_Т_Монт_невид_32;
            btnAngleSiteNotVisible.Location = new Point(177, 7);
            btnAngleSiteNotVisible.Name = "btnAngleSiteNotVisible";
            btnAngleSiteNotVisible.Size = new Size(40, 40);
            btnAngleSiteNotVisible.TabIndex = 13;
            btnAngleSiteNotVisible.UseVisualStyleBackColor = true;
            // 
            // btnAngleSiteVisible
            // 
            btnAngleSiteVisible.Font = new Font("Microsoft Sans Serif", 6F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnAngleSiteVisible.Image = Properties.Resources.BS_Шов_Т_Монт_вид_32;
            btnAngleSiteVisible.Location = new Point(131, 7);
            btnAngleSiteVisible.Name = "btnAngleSiteVisible";
            btnAngleSiteVisible.Size = new Size(40, 40);
            btnAngleSiteVisible.TabIndex = 0;
            btnAngleSiteVisible.UseVisualStyleBackColor = true;
            // 
            // FrmWelding
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            ClientSize = new Size(223, 289);
            Controls.Add(pictureBox3);
            Controls.Add(pictureBox2);
            Controls.Add(pictureBox1);
            Controls.Add(btnWeldingSectionCustom);
            Controls.Add(btnWeldingSection);
            Controls.Add(btnUpdateScale);
            Controls.Add(btnAlignPumpNoVisible);
            Controls.Add(btnAlignPumpVisible);
            Controls.Add(btnAnglePumpNoVisible);
            Controls.Add(btnAnglePumpVisible);
            Controls.Add(btnAlignSiteNoVisible);
            Controls.Add(btnAlignSiteVisible);
            Controls.Add(label3);
            Controls.Add(tbxGap);
            Controls.Add(btnAngleSiteNotVisible);
            Controls.Add(cbxTypeLine);
            Controls.Add(btnAngleSiteVisible);
            Controls.Add(chbxAddLine);
            Controls.Add(chbxOrto);
            Controls.Add(chbxSeveral);
            Controls.Add(chbxChain);
            Controls.Add(label2);
            Controls.Add(label1);
            Controls.Add(rbtRight);
            Controls.Add(rbtLeft);
            Controls.Add(tbxLength);
            Controls.Add(tbxSize);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Name = "FrmWelding";
            StartPosition = FormStartPosition.Manual;
            Text = "Сварка";
            FormClosing += FindChangeFrm_FormClosing;
            ((System.ComponentModel.ISupportInitialize)pictureBox3).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox2).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
