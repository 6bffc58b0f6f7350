/*
 * Lets the user choose between a steel lintel and a precast lintel, then opens the matching
 * placement dialog modally. Both dialogs get the same document, UI document and element list this
 * form was given. The radio choice is restored from the settings file when the form is built. When
 * the form closes, the choice and the window position are saved back to that file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Autodesk.Revit.UI;

namespace BriraRel
{
    public class FrmSelectTypeLintel : BimForm
    {
        FrmSteelLintels f1;
        FrmSbLintels f2;
        Autodesk.Revit.DB.Document _doc;
        UIDocument _uidoc;
        Autodesk.Revit.DB.FamilyInstance _hole;
        FrmArchSetting f3;
        List<Autodesk.Revit.DB.Element> ListFamIns;

        public FrmSelectTypeLintel(UIDocument uidoc, Autodesk.Revit.DB.Document doc, List<Autodesk.Revit.DB.Element> _ListFamIns)
        {
            InitializeComponent();
            _doc = doc;

            btnYouTube.Click += (sender, e) => HelpForms.btnYouTube_Click(HelpYouTubeVideos.GetLink(namePlug, 1));
            btnYouTube.MouseEnter += (sender, e) => HelpForms.btnYouTube_MouseEnter(namePlug, btnYouTube);
            btnYouTube.MouseLeave += HelpForms.btnYouTube_MouseLeave;
            btnYouTube.Image = new Bitmap(Properties.Resources.YouTube_Серый);

            btnGuide.MouseEnter += HelpForms.btnGuide_MouseEnter;
            btnGuide.MouseLeave += HelpForms.btnGuide_MouseLeave;
            btnGuide.Click += (sender, e) => HelpForms.OpenInstruction(namePlug);
            btnGuide.Image = new Bitmap(Properties.Resources.BS_info_grey_24);
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);

            // StartPosition is Manual, so this position takes effect, replacing the (0, 0) set in
            // InitializeComponent.
            Location = HelpForms.Position();
            TR.TranslateForm(this);
            _uidoc = uidoc;
            ListFamIns = _ListFamIns;

            //файл настроек и всё что с ним связано
            GARDELIX.Config config = new GARDELIX.Config("");
            string rbt1Status = config.Read("FrmSelectTypeLintelrbt1", "Да");

            // Only the exact string "Да" selects rbt1; any other stored value selects rbt2.
            if (rbt1Status == "Да")
            {
                rbt1.Checked = true;
                rbt2.Checked = false;
            }
            else
            {
                rbt1.Checked = false;
                rbt2.Checked = true;
            }
            //получение настроек - конец
        }
        private string namePlug = "Перемычки";

        /// <summary>
        /// Writes "Да" or "Нет", the only values the constructor tests for when it restores the
        /// choice.
        /// </summary>
        private void FrmSettingFinishing_FormClosed(object sender, FormClosedEventArgs e)
        {
            //файл настроек и всё что с ним связано
            GARDELIX.Config config = new GARDELIX.Config("");
            config.Write("X", this.Location.X.ToString());
            config.Write("Y", this.Location.Y.ToString());
            if (rbt1.Checked) config.Write("FrmSelectTypeLintelrbt1", "Да");
            else config.Write("FrmSelectTypeLintelrbt1", "Нет");
        }

        public Button btnOk;
        public RadioButton rbt1;
        public RadioButton rbt2;
        private Button btnYouTube;
        private GroupBox groupBox1;
        private Button btnGuide;
        private System.ComponentModel.IContainer components = null;

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Set before the chosen dialog opens, so the caller gets OK whichever dialog ran and
            // however it was closed.
            DialogResult = DialogResult.OK;
            if (rbt1.Checked)
            {
                // FrmSteelLintels takes the document first and the UI document second;
                // FrmSbLintels below takes them in the opposite order.
                f1 = new FrmSteelLintels(_doc, _uidoc, ListFamIns);
                    f1.ShowDialog();
            }
            else
            {
                f2 = new FrmSbLintels(_uidoc, _doc, ListFamIns);
                    f2.ShowDialog();
            }
        }

        /// <summary>
        /// Disposes the designer container, if one was created, before the base form is disposed.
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
        /// Builds the OK button and the two radio buttons inside one group box, plus the help
        /// buttons, and hooks up the OK and close handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new Button();
            this.rbt1 = new RadioButton();
            this.rbt2 = new RadioButton();
            this.btnYouTube = new Button();
            this.groupBox1 = new GroupBox();
            this.btnGuide = new Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new Point(230, 33);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new Size(112, 41);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Разместить перемычку";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // rbt1
            // 
            this.rbt1.AutoSize = true;
            this.rbt1.Location = new Point(6, 21);
            this.rbt1.Name = "rbt1";
            this.rbt1.Size = new Size(177, 19);
            this.rbt1.TabIndex = 3;
            this.rbt1.TabStop = true;
            this.rbt1.Text = "Металлическая перемычка";
            this.rbt1.UseVisualStyleBackColor = true;
            // 
            // rbt2
            // 
            this.rbt2.AutoSize = true;
            this.rbt2.Location = new Point(6, 55);
            this.rbt2.Name = "rbt2";
            this.rbt2.Size = new Size(139, 19);
            this.rbt2.TabIndex = 3;
            this.rbt2.TabStop = true;
            this.rbt2.Text = "Сборная перемычка";
            this.rbt2.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnYouTube.BackColor = Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = FlatStyle.Flat;
            this.btnYouTube.ForeColor = SystemColors.ButtonHighlight;
            this.btnYouTube.Image = Properties.Resources.YouTube;
            this.btnYouTube.Location = new Point(363, 18);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbt2);
            this.groupBox1.Controls.Add(this.rbt1);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Location = new Point(9, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(348, 81);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Выберите тип перемычки";
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.btnGuide.BackColor = Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = Color.WhiteSmoke;
            this.btnGuide.FlatStyle = FlatStyle.Flat;
            this.btnGuide.ForeColor = SystemColors.ButtonHighlight;
            this.btnGuide.Image = Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new Point(366, 56);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new Size(32, 32);
            this.btnGuide.TabIndex = 29;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmSelectTypeLintel
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.WhiteSmoke;
            this.ClientSize = new Size(416, 97);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.btnYouTube);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new Point(0, 0);
            this.Name = "FrmSelectTypeLintel";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Перемычки";
            this.FormClosed += new FormClosedEventHandler(this.FrmSettingFinishing_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
