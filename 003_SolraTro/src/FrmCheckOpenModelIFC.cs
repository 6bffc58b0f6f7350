/*
 * Dialog that asks for a mapping file path and a report format (Excel or txt) before the current
 * model is checked, and closes with OK through its Готово button. The constructor builds the
 * controls, wires the help buttons and the file picker, then restores the last path and format
 * from GARDELIX.Config. The FormClosing handler writes them back together with the window
 * position. Both sides share the keys FrmCheckOpenModelIFCtbxPathFileMapping and
 * FrmCheckOpenModelIFCReport, where "1" means Excel and "2" means txt.
 */
using System.Drawing;
using System.Windows.Forms;
using SolraTro.Properties;

namespace SolraTro
{
    /// <summary>
    /// Форма создана для сопоставления классов revit - файл mapping
    /// </summary>
    public class FrmCheckOpenModelIFC : BimForm
    {
        public TextBox tbxPathFileMapping;
        public Button btnSelect;
        public Button btnOk;
        private Label label1;
        public RadioButton rbttxt;
        public RadioButton rbtExcel;
        private GroupBox groupBox1;
        private Button btnGuide;
        private Button btnYouTube;
        /// <summary>
        /// Key used to look up both the help video link and the instruction, so changing it changes
        /// which help content opens.
        /// </summary>
        private string namePlug = "Проверка мэппинга IFC";
        private System.ComponentModel.IContainer components = null;

        public FrmCheckOpenModelIFC()
        {
            // Must come first, because every control field stays null until InitializeComponent
            // creates it and the wiring below would throw.
            InitializeComponent();
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            btnSelect.Click += (sender, e) => HelpForms.btnSelectTXT(tbxPathFileMapping);
            // Takes effect only because StartPosition is set to Manual in InitializeComponent.
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            #region YouTube

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            // Runs after InitializeComponent, so this grey image replaces the coloured one
            // assigned there.
            btnYouTube.Image = new Bitmap(SolraTro.Properties.Resources.YouTube_Серый);

            #endregion

            #region Гайды

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(SolraTro.Properties.Resources.BS_info_grey_24);

            #endregion

            GARDELIX.Config config = new GARDELIX.Config("");
            tbxPathFileMapping.Text = config.Read("FrmCheckOpenModelIFCtbxPathFileMapping", "");
            string FrmCheckOpenModelIFCReport = config.Read("FrmCheckOpenModelIFCReport", "1");
            // Any stored value other than "1" or "2" leaves both radio buttons unchecked.
            if (FrmCheckOpenModelIFCReport == "1") rbtExcel.Checked = true;
            if (FrmCheckOpenModelIFCReport == "2") rbttxt.Checked = true;
            string FrmCheckOpenModelIFCFormatWork = config.Read("FrmCheckOpenModelIFCFormatWork", "2");
        }

        private void FindChangeFrm_FormClosing(object sender, FormClosingEventArgs e)
        {
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", Location.X.ToString());
            config.Write("Y", Location.Y.ToString());
            config.Write("FrmCheckOpenModelIFCtbxPathFileMapping", tbxPathFileMapping.Text);
            // If neither button is checked, nothing is written and the previously stored format
            // stays.
            if (rbtExcel.Checked)
                config.Write("FrmCheckOpenModelIFCReport", "1");
            if (rbttxt.Checked)
                config.Write("FrmCheckOpenModelIFCReport", "2");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tbxPathFileMapping = new TextBox();
            btnSelect = new Button();
            btnOk = new Button();
            label1 = new Label();
            rbttxt = new RadioButton();
            rbtExcel = new RadioButton();
            groupBox1 = new GroupBox();
            btnGuide = new Button();
            btnYouTube = new Button();
            groupBox1.SuspendLayout();
            SuspendLayout();
            // 
            // tbxPathFileMapping
            // 
            tbxPathFileMapping.Location = new Point(12, 38);
            tbxPathFileMapping.Name = "tbxPathFileMapping";
            tbxPathFileMapping.Size = new Size(202, 23);
            tbxPathFileMapping.TabIndex = 5;
            // 
            // btnSelect
            // 
            btnSelect.Location = new Point(232, 35);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(90, 25);
            btnSelect.TabIndex = 6;
            btnSelect.Text = "Обзор";
            btnSelect.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 204);
            btnOk.Location = new Point(232, 120);
            btnOk.Name = "btnOk";
            btnOk.Size = new Size(90, 30);
            btnOk.TabIndex = 7;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(14, 12);
            label1.Name = "label1";
            label1.Size = new Size(150, 15);
            label1.TabIndex = 8;
            label1.Text = "Выберите файл мэппинга";
            // 
            // rbttxt
            // 
            rbttxt.AutoSize = true;
            rbttxt.Location = new Point(69, 25);
            rbttxt.Name = "rbttxt";
            rbttxt.Size = new Size(38, 19);
            rbttxt.TabIndex = 32;
            rbttxt.TabStop = true;
            rbttxt.Text = "txt";
            rbttxt.UseVisualStyleBackColor = true;
            // 
            // rbtExcel
            // 
            rbtExcel.AutoSize = true;
            rbtExcel.Location = new Point(12, 25);
            rbtExcel.Name = "rbtExcel";
            rbtExcel.Size = new Size(51, 19);
            rbtExcel.TabIndex = 30;
            rbtExcel.TabStop = true;
            rbtExcel.Text = "Excel";
            rbtExcel.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(rbtExcel);
            groupBox1.Controls.Add(rbttxt);
            groupBox1.Location = new Point(12, 69);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(140, 50);
            groupBox1.TabIndex = 33;
            groupBox1.TabStop = false;
            groupBox1.Text = "Отчет";
            // 
            // btnGuide
            // 
            btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnGuide.BackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.BorderSize = 0;
            btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnGuide.FlatStyle = FlatStyle.Flat;
            btnGuide.ForeColor = SystemColors.ButtonHighlight;
            btnGuide.Image = Resources.BS_info_color_24;
            btnGuide.Location = new Point(58, 125);
            btnGuide.Name = "btnGuide";
            btnGuide.Size = new Size(32, 32);
            btnGuide.TabIndex = 45;
            btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btnYouTube.BackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            btnYouTube.Image = Resources.YouTube;
            btnYouTube.Location = new Point(12, 125);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new Size(40, 32);
            btnYouTube.TabIndex = 44;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // FrmCheckOpenModelIFC
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.WhiteSmoke;
            ClientSize = new Size(334, 162);
            Controls.Add(btnGuide);
            Controls.Add(btnYouTube);
            Controls.Add(groupBox1);
            Controls.Add(label1);
            Controls.Add(tbxPathFileMapping);
            Controls.Add(btnSelect);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Location = new Point(0, 0);
            Name = "FrmCheckOpenModelIFC";
            StartPosition = FormStartPosition.Manual;
            Text = "Проверка текущей модели";
            FormClosing += FindChangeFrm_FormClosing;
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
