namespace LannoVo
{
    partial class FrmSettingsCustomButtons
    {

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.cbxFam1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxType1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxFam2 = new System.Windows.Forms.ComboBox();
            this.cbxType2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbxFam3 = new System.Windows.Forms.ComboBox();
            this.cbxType3 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cbxType4 = new System.Windows.Forms.ComboBox();
            this.cbxFam4 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxType5 = new System.Windows.Forms.ComboBox();
            this.cbxFam5 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.cbxType6 = new System.Windows.Forms.ComboBox();
            this.cbxFam6 = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cbxType7 = new System.Windows.Forms.ComboBox();
            this.cbxFam7 = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.cbxType8 = new System.Windows.Forms.ComboBox();
            this.cbxFam8 = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(422, 255);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 11;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // cbxFam1
            // 
            this.cbxFam1.FormattingEnabled = true;
            this.cbxFam1.Location = new System.Drawing.Point(193, 36);
            this.cbxFam1.Name = "cbxFam1";
            this.cbxFam1.Size = new System.Drawing.Size(152, 23);
            this.cbxFam1.TabIndex = 12;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(159, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "Пользовательская кнопка 1";
            // 
            // cbxType1
            // 
            this.cbxType1.FormattingEnabled = true;
            this.cbxType1.Location = new System.Drawing.Point(360, 36);
            this.cbxType1.Name = "cbxType1";
            this.cbxType1.Size = new System.Drawing.Size(152, 23);
            this.cbxType1.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(218, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(122, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "Выберите семейство";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(212, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(122, 15);
            this.label3.TabIndex = 13;
            this.label3.Text = "Выберите семейство";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(401, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(83, 15);
            this.label4.TabIndex = 13;
            this.label4.Text = "Выберите тип";
            // 
            // cbxFam2
            // 
            this.cbxFam2.FormattingEnabled = true;
            this.cbxFam2.Location = new System.Drawing.Point(193, 63);
            this.cbxFam2.Name = "cbxFam2";
            this.cbxFam2.Size = new System.Drawing.Size(152, 23);
            this.cbxFam2.TabIndex = 12;
            // 
            // cbxType2
            // 
            this.cbxType2.FormattingEnabled = true;
            this.cbxType2.Location = new System.Drawing.Point(360, 63);
            this.cbxType2.Name = "cbxType2";
            this.cbxType2.Size = new System.Drawing.Size(152, 23);
            this.cbxType2.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 66);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(159, 15);
            this.label5.TabIndex = 13;
            this.label5.Text = "Пользовательская кнопка 2";
            // 
            // cbxFam3
            // 
            this.cbxFam3.FormattingEnabled = true;
            this.cbxFam3.Location = new System.Drawing.Point(193, 90);
            this.cbxFam3.Name = "cbxFam3";
            this.cbxFam3.Size = new System.Drawing.Size(152, 23);
            this.cbxFam3.TabIndex = 12;
            // 
            // cbxType3
            // 
            this.cbxType3.FormattingEnabled = true;
            this.cbxType3.Location = new System.Drawing.Point(360, 90);
            this.cbxType3.Name = "cbxType3";
            this.cbxType3.Size = new System.Drawing.Size(152, 23);
            this.cbxType3.TabIndex = 12;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(159, 15);
            this.label6.TabIndex = 13;
            this.label6.Text = "Пользовательская кнопка 3";
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(60, 253);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 28;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(14, 253);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 27;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 120);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(159, 15);
            this.label7.TabIndex = 31;
            this.label7.Text = "Пользовательская кнопка 4";
            // 
            // cbxType4
            // 
            this.cbxType4.FormattingEnabled = true;
            this.cbxType4.Location = new System.Drawing.Point(360, 117);
            this.cbxType4.Name = "cbxType4";
            this.cbxType4.Size = new System.Drawing.Size(152, 23);
            this.cbxType4.TabIndex = 29;
            // 
            // cbxFam4
            // 
            this.cbxFam4.FormattingEnabled = true;
            this.cbxFam4.Location = new System.Drawing.Point(193, 117);
            this.cbxFam4.Name = "cbxFam4";
            this.cbxFam4.Size = new System.Drawing.Size(152, 23);
            this.cbxFam4.TabIndex = 30;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(159, 15);
            this.label8.TabIndex = 34;
            this.label8.Text = "Пользовательская кнопка 5";
            // 
            // cbxType5
            // 
            this.cbxType5.FormattingEnabled = true;
            this.cbxType5.Location = new System.Drawing.Point(360, 144);
            this.cbxType5.Name = "cbxType5";
            this.cbxType5.Size = new System.Drawing.Size(152, 23);
            this.cbxType5.TabIndex = 32;
            // 
            // cbxFam5
            // 
            this.cbxFam5.FormattingEnabled = true;
            this.cbxFam5.Location = new System.Drawing.Point(193, 144);
            this.cbxFam5.Name = "cbxFam5";
            this.cbxFam5.Size = new System.Drawing.Size(152, 23);
            this.cbxFam5.TabIndex = 33;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 174);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(159, 15);
            this.label9.TabIndex = 37;
            this.label9.Text = "Пользовательская кнопка 6";
            // 
            // cbxType6
            // 
            this.cbxType6.FormattingEnabled = true;
            this.cbxType6.Location = new System.Drawing.Point(360, 171);
            this.cbxType6.Name = "cbxType6";
            this.cbxType6.Size = new System.Drawing.Size(152, 23);
            this.cbxType6.TabIndex = 35;
            // 
            // cbxFam6
            // 
            this.cbxFam6.FormattingEnabled = true;
            this.cbxFam6.Location = new System.Drawing.Point(193, 171);
            this.cbxFam6.Name = "cbxFam6";
            this.cbxFam6.Size = new System.Drawing.Size(152, 23);
            this.cbxFam6.TabIndex = 36;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 201);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(159, 15);
            this.label10.TabIndex = 40;
            this.label10.Text = "Пользовательская кнопка 7";
            // 
            // cbxType7
            // 
            this.cbxType7.FormattingEnabled = true;
            this.cbxType7.Location = new System.Drawing.Point(360, 198);
            this.cbxType7.Name = "cbxType7";
            this.cbxType7.Size = new System.Drawing.Size(152, 23);
            this.cbxType7.TabIndex = 38;
            // 
            // cbxFam7
            // 
            this.cbxFam7.FormattingEnabled = true;
            this.cbxFam7.Location = new System.Drawing.Point(193, 198);
            this.cbxFam7.Name = "cbxFam7";
            this.cbxFam7.Size = new System.Drawing.Size(152, 23);
            this.cbxFam7.TabIndex = 39;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 228);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(159, 15);
            this.label11.TabIndex = 43;
            this.label11.Text = "Пользовательская кнопка 8";
            // 
            // cbxType8
            // 
            this.cbxType8.FormattingEnabled = true;
            this.cbxType8.Location = new System.Drawing.Point(360, 225);
            this.cbxType8.Name = "cbxType8";
            this.cbxType8.Size = new System.Drawing.Size(152, 23);
            this.cbxType8.TabIndex = 41;
            // 
            // cbxFam8
            // 
            this.cbxFam8.FormattingEnabled = true;
            this.cbxFam8.Location = new System.Drawing.Point(193, 225);
            this.cbxFam8.Name = "cbxFam8";
            this.cbxFam8.Size = new System.Drawing.Size(152, 23);
            this.cbxFam8.TabIndex = 42;
            // 
            // FrmSettingsCustomButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(520, 294);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cbxType8);
            this.Controls.Add(this.cbxFam8);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.cbxType7);
            this.Controls.Add(this.cbxFam7);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cbxType6);
            this.Controls.Add(this.cbxFam6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cbxType5);
            this.Controls.Add(this.cbxFam5);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cbxType4);
            this.Controls.Add(this.cbxFam4);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxType3);
            this.Controls.Add(this.cbxFam3);
            this.Controls.Add(this.cbxType2);
            this.Controls.Add(this.cbxFam2);
            this.Controls.Add(this.cbxType1);
            this.Controls.Add(this.cbxFam1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmSettingsCustomButtons";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки пользовательских кнопок";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FrmSettings_FormClosed);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.ComboBox cbxFam1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbxType1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        public System.Windows.Forms.ComboBox cbxFam2;
        private System.Windows.Forms.ComboBox cbxType2;
        private System.Windows.Forms.Label label5;
        public System.Windows.Forms.ComboBox cbxFam3;
        private System.Windows.Forms.ComboBox cbxType3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cbxType4;
        public System.Windows.Forms.ComboBox cbxFam4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.ComboBox cbxType5;
        public System.Windows.Forms.ComboBox cbxFam5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbxType6;
        public System.Windows.Forms.ComboBox cbxFam6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ComboBox cbxType7;
        public System.Windows.Forms.ComboBox cbxFam7;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cbxType8;
        public System.Windows.Forms.ComboBox cbxFam8;
    }
}
