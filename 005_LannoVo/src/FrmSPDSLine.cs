/*
 * A small Revit tool window that gathers settings for a line command: the values in tbxSize and
 * tbxLength, a left/right choice, chain, several and ortho flags, and an optional line type. The
 * constructor restores every setting from a GARDELIX.Config store under keys starting with
 * "FrmWelding". It then fills the line-type list from the document and hides any controls the
 * caller does not want. Closing the form writes the same keys back, along with the window
 * position.
 */
#region Namespaces
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Autodesk.Revit.DB;
#endregion

namespace LannoVo
{
    public class FrmSPDSLine : BimForm
    {
        private Document _doc;
        private FamilyInstance _newFamIns;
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
        public Button btnOk;
        public ComboBox cbxTypeLine;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// When showLevo is false, both radio buttons are hidden. When addLineVis is false, the
        /// add-line checkbox and the type combobox are hidden. Hidden controls still load their
        /// saved values and still save them on close.
        /// </summary>
        public FrmSPDSLine(Document doc, bool showLevo, bool addLineVis)
        {
            _designerSize = new System.Drawing.Size(133, 255);
            InitializeComponent();
            _doc = doc;

            this.KeyDown += Form1_KeyDown;
            tbxSize.KeyDown += Form1_KeyDown;
            tbxLength.KeyDown += Form1_KeyDown;
            rbtLeft.KeyDown += Form1_KeyDown;
            rbtRight.KeyDown += Form1_KeyDown;

            // Each toggle runs EnableControls again, so the dependent controls update at once.
            chbxSeveral.CheckedChanged += (sender, e) => EnableControls();
            chbxOrto.CheckedChanged += (sender, e) => EnableControls();
            chbxChain.CheckedChanged += (sender, e) => EnableControls();
            chbxAddLine.CheckedChanged += (sender, e) => EnableControls();

            TR.TranslateForm(this);
            Location = HelpForms.Position();


            GARDELIX.Config config = new GARDELIX.Config("");
            tbxSize.Text = config.Read("FrmWeldingtbxSize", "2");
            tbxLength.Text = config.Read("FrmWeldingtbxLength", "3");
            // Any stored value other than "1" selects right, including the "2" that closing the
            // form writes.
            if (config.Read("FrmWeldingFormatWork", "1") == "1")
            {
                rbtLeft.Checked = true;
                rbtRight.Checked = false;
            }
            else
            {
                rbtLeft.Checked = false;
                rbtRight.Checked = true;
            }
            // Checkbox states are stored as the strings "Да"/"Нет". A missing key reads as "Нет",
            // and only an exact "Да" checks the box.
            if (config.Read("FrmWeldingchbxChain", "Нет") == "Да")
                chbxChain.Checked = true;
            else
                chbxChain.Checked = false;

            if (config.Read("FrmWeldingchbxSeveral", "Нет") == "Да")
                chbxSeveral.Checked = true;
            else
                chbxSeveral.Checked = false;
            if (config.Read("FrmWeldingchbxOrto", "Нет") == "Да")
                chbxOrto.Checked = true;
            else
                chbxOrto.Checked = false;
            if (config.Read("FrmWeldingchbxAddLine", "Нет") == "Да")
                chbxAddLine.Checked = true;
            else
                chbxAddLine.Checked = false;

            List<string> linesTypes = new List<string>();
            // The transaction is always rolled back, so reading the line types leaves the document
            // unchanged and only the names are kept.
            using (Transaction t = new Transaction(doc))
            {
                t.Start("LannoVo" + TR.GT(" Считывание всех типов линий"));
                linesTypes = HelpWeldingExtraLine.GetLinesTypes(doc).Select(x => x.Name).ToList();
                t.RollBack();
            }

            linesTypes.Sort(new NameComparer());
            cbxTypeLine.Items.AddRange(linesTypes.ToArray());
            // The saved type is restored only if that name still exists in the document. Otherwise
            // the first sorted name is used, and if the document has no line types the text stays
            // empty.
            var cbxType = config.Read("FrmWeldingcbxTypeLine", "");
            if (linesTypes.Contains(cbxType))
                cbxTypeLine.Text = cbxType;
            else
                if (linesTypes.Count != 0)
                cbxTypeLine.Text = linesTypes[0];

            if (showLevo == false)
            {
                rbtLeft.Visible = false;
                rbtRight.Visible = false;
            }
            if (addLineVis == false)
            {
                chbxAddLine.Visible = false;
                cbxTypeLine.Visible = false;
            }

            HelpForms.AutoSizeCombobox(cbxTypeLine);
            EnableControls();
        }

        /// <summary>
        /// Runs on every close, whether by Enter, Escape or the OK button, so the values last shown
        /// are what gets stored. The window position goes under the unprefixed keys "X" and "Y".
        /// </summary>
        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());

            config.Write("FrmWeldingtbxSize", tbxSize.Text);
            config.Write("FrmWeldingtbxLength", tbxLength.Text);
            // The left radio button maps to "1" and anything else to "2", matching the test in the
            // constructor.
            if (rbtLeft.Checked)
                config.Write("FrmWeldingFormatWork", "1");
            else
                config.Write("FrmWeldingFormatWork", "2");

            if (chbxChain.Checked)
                config.Write("FrmWeldingchbxChain", "Да");
            else
                config.Write("FrmWeldingchbxChain", "Нет");

            if (chbxSeveral.Checked)
                config.Write("FrmWeldingchbxSeveral", "Да");
            else
                config.Write("FrmWeldingchbxSeveral", "Нет");
            if (chbxOrto.Checked)
                config.Write("FrmWeldingchbxOrto", "Да");
            else
                config.Write("FrmWeldingchbxOrto", "Нет");
            if (chbxAddLine.Checked)
                config.Write("FrmWeldingchbxAddLine", "Да");
            else
                config.Write("FrmWeldingchbxAddLine", "Нет");

            config.Write("FrmWeldingcbxTypeLine", cbxTypeLine.Text);
        }

        /// <summary>
        /// KeyData includes modifier keys, so Shift+Enter or Ctrl+Escape does not close the form.
        /// </summary>
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Escape || e.KeyData == Keys.Enter)
                this.Close();
        }

        /// <summary>
        /// Disabling a control does not uncheck or clear it, so its value is still saved on close.
        /// </summary>
        private void EnableControls()
        {
            if (chbxSeveral.Checked)
                chbxChain.Enabled = true;
            else
                chbxChain.Enabled = false;

            if (chbxAddLine.Checked)
                cbxTypeLine.Enabled = true;
            else
                cbxTypeLine.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk's DialogResult closes the form with OK when it is shown modally. The FormClosing
        /// handler is attached here, so saving works without any other wiring.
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
            btnOk = new Button();
            cbxTypeLine = new ComboBox();
            SuspendLayout();
            // 
            // tbxSize
            // 
            tbxSize.Location = new System.Drawing.Point(59, 7);
            tbxSize.Name = "tbxSize";
            tbxSize.Size = new System.Drawing.Size(66, 23);
            tbxSize.TabIndex = 1;
            // 
            // tbxLength
            // 
            tbxLength.Location = new System.Drawing.Point(59, 32);
            tbxLength.Name = "tbxLength";
            tbxLength.Size = new System.Drawing.Size(66, 23);
            tbxLength.TabIndex = 1;
            // 
            // rbtLeft
            // 
            rbtLeft.AutoSize = true;
            rbtLeft.Location = new System.Drawing.Point(11, 57);
            rbtLeft.Margin = new Padding(2);
            rbtLeft.Name = "rbtLeft";
            rbtLeft.Size = new System.Drawing.Size(58, 19);
            rbtLeft.TabIndex = 4;
            rbtLeft.TabStop = true;
            rbtLeft.Text = "Влево";
            rbtLeft.UseVisualStyleBackColor = true;
            // 
            // rbtRight
            // 
            rbtRight.AutoSize = true;
            rbtRight.Location = new System.Drawing.Point(11, 78);
            rbtRight.Margin = new Padding(2);
            rbtRight.Name = "rbtRight";
            rbtRight.Size = new System.Drawing.Size(65, 19);
            rbtRight.TabIndex = 5;
            rbtRight.TabStop = true;
            rbtRight.Text = "Вправо";
            rbtRight.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(7, 10);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(47, 15);
            label1.TabIndex = 6;
            label1.Text = "Высота";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(7, 35);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(42, 15);
            label2.TabIndex = 7;
            label2.Text = "Длина";
            // 
            // chbxChain
            // 
            chbxChain.AutoSize = true;
            chbxChain.Location = new System.Drawing.Point(11, 124);
            chbxChain.Name = "chbxChain";
            chbxChain.Size = new System.Drawing.Size(74, 19);
            chbxChain.TabIndex = 8;
            chbxChain.Text = "Цепочка";
            chbxChain.UseVisualStyleBackColor = true;
            // 
            // chbxSeveral
            // 
            chbxSeveral.AutoSize = true;
            chbxSeveral.Location = new System.Drawing.Point(11, 103);
            chbxSeveral.Name = "chbxSeveral";
            chbxSeveral.Size = new System.Drawing.Size(86, 19);
            chbxSeveral.TabIndex = 9;
            chbxSeveral.Text = "Несколько";
            chbxSeveral.UseVisualStyleBackColor = true;
            // 
            // chbxOrto
            // 
            chbxOrto.AutoSize = true;
            chbxOrto.Location = new System.Drawing.Point(11, 147);
            chbxOrto.Name = "chbxOrto";
            chbxOrto.Size = new System.Drawing.Size(54, 19);
            chbxOrto.TabIndex = 10;
            chbxOrto.Text = "Орто";
            chbxOrto.UseVisualStyleBackColor = true;
            // 
            // chbxAddLine
            // 
            chbxAddLine.AutoSize = true;
            chbxAddLine.Location = new System.Drawing.Point(11, 170);
            chbxAddLine.Name = "chbxAddLine";
            chbxAddLine.Size = new System.Drawing.Size(125, 19);
            chbxAddLine.TabIndex = 11;
            chbxAddLine.Text = "Достроить линию";
            chbxAddLine.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            btnOk.Location = new System.Drawing.Point(60, 220);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(66, 29);
            btnOk.TabIndex = 0;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // cbxTypeLine
            // 
            cbxTypeLine.FormattingEnabled = true;
            cbxTypeLine.Location = new System.Drawing.Point(11, 193);
            cbxTypeLine.Name = "cbxTypeLine";
            cbxTypeLine.Size = new System.Drawing.Size(115, 23);
            cbxTypeLine.TabIndex = 12;
            // 
            // FrmSPDSLine
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoScroll = false;
            ClientSize = new System.Drawing.Size(133, 255);
            Controls.Add(cbxTypeLine);
            Controls.Add(btnOk);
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
            Name = "FrmSPDSLine";
            StartPosition = FormStartPosition.Manual;
            Text = "Откос";
            FormClosing += FindChangeFrm_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
