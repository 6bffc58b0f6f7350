/*
 * A settings dialog that lets the user pick one of three interface languages. The constructor
 * fills the combo box, then selects the entry that matches the code from HT().GetLan. That
 * selection raises SelectedIndexChanged, which stores the code with HT().SetLan, shows a flag and
 * reruns Translate.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace SolraTro
{
    public class FrmSettings : BimForm
    {
        public Button btnOk;
        private Button btnYouTube;
        private ComboBox cbxLan;
        private System.ComponentModel.IContainer components = null;
        private Label label2;
        private PictureBox pictureBox1;

        public FrmSettings()
        {
            InitializeComponent();
            
            // KeyPreview is set in InitializeComponent, so the form sees key presses before its
            // controls do.
            KeyDown += (sender, e) => HelpForms.Form1_KeyDown(e, this);
            Translate();
            Location = HelpForms.Position();
            GARDELIX.Config config = new GARDELIX.Config("");
            List<string> labels = new List<string>()
            {
                "English",
                "Español",
                "Русский"
            };
            cbxLan.Items.AddRange(labels.ToArray());
            string lan = new HT().GetLan();
            // An unknown code leaves nothing selected, so the handler is not raised and no flag is
            // shown.
            if (lan == "RU") cbxLan.Text = "Русский";
            if (lan == "EN") cbxLan.Text = "English";
            if (lan == "SP") cbxLan.Text = "Español";
            
            
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Matches on the shown label, so these strings must match the ones added in the
            // constructor exactly.
            if (cbxLan.Text == "Русский")
            {
                pictureBox1.Image = Properties.Resources.ru_circle_32;
                new HT().SetLan("RU");
                Translate();
            }

            if (cbxLan.Text == "English")
            {
                pictureBox1.Image = Properties.Resources.gb_circle_32;
                new HT().SetLan("EN");
                Translate();
            }
            if (cbxLan.Text == "Español")
            {
                pictureBox1.Image = Properties.Resources.es_circle_32;
                new HT().SetLan("SP");
                Translate();
            }
        }
        private void Translate()
        {
            btnOk.Text = TR.GT("Готово");
            label2.Text = TR.GT("Выберите язык");
            Text = TR.GT("Настройки");
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOk has DialogResult.OK, so clicking it closes the form when the form is shown
        /// modally.
        /// </summary>
        private void InitializeComponent()
        {
            btnOk = new Button();
            btnYouTube = new Button();
            cbxLan = new ComboBox();
            label2 = new Label();
            pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // btnOk
            // 
            btnOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOk.DialogResult = DialogResult.OK;
            btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
            btnOk.Location = new System.Drawing.Point(105, 86);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(90, 30);
            btnOk.TabIndex = 9;
            btnOk.Text = "Готово";
            btnOk.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.BorderSize = 0;
            btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            btnYouTube.FlatStyle = FlatStyle.Flat;
            btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            btnYouTube.Location = new System.Drawing.Point(289, 274);
            btnYouTube.Name = "btnYouTube";
            btnYouTube.Size = new System.Drawing.Size(46, 32);
            btnYouTube.TabIndex = 18;
            btnYouTube.UseVisualStyleBackColor = false;
            // 
            // cbxLan
            // 
            cbxLan.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLan.FormattingEnabled = true;
            cbxLan.Location = new System.Drawing.Point(12, 41);
            cbxLan.Name = "cbxLan";
            cbxLan.Size = new System.Drawing.Size(104, 23);
            cbxLan.TabIndex = 20;
            cbxLan.SelectedIndexChanged += comboBox1_SelectedIndexChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(10, 16);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(90, 15);
            label2.TabIndex = 21;
            label2.Text = "Выберите язык";
            // 
            // pictureBox1
            // 
            pictureBox1.Location = new System.Drawing.Point(135, 30);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new System.Drawing.Size(32, 32);
            pictureBox1.TabIndex = 22;
            pictureBox1.TabStop = false;
            // 
            // FrmSettings
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = System.Drawing.Color.WhiteSmoke;
            ClientSize = new System.Drawing.Size(201, 120);
            Controls.Add(pictureBox1);
            Controls.Add(label2);
            Controls.Add(cbxLan);
            Controls.Add(btnYouTube);
            Controls.Add(btnOk);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            KeyPreview = true;
            Location = new System.Drawing.Point(0, 0);
            Name = "FrmSettings";
            StartPosition = FormStartPosition.Manual;
            Text = "Настройки";
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
