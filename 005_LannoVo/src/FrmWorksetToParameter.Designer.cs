namespace LannoVo
{
    partial class FrmWorksetToParameter
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbxl1 = new System.Windows.Forms.CheckedListBox();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.gbPar = new System.Windows.Forms.GroupBox();
            this.cmb1 = new System.Windows.Forms.ComboBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnUpdateMarka = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.gbPar.SuspendLayout();
            this.SuspendLayout();
            // 
            // cbxl1
            // 
            this.cbxl1.CheckOnClick = true;
            this.cbxl1.FormattingEnabled = true;
            this.cbxl1.HorizontalScrollbar = true;
            this.cbxl1.Location = new System.Drawing.Point(12, 12);
            this.cbxl1.Name = "cbxl1";
            this.cbxl1.Size = new System.Drawing.Size(258, 256);
            this.cbxl1.TabIndex = 2;
            // 
            // cbx1
            // 
            this.cbx1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(12, 275);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(94, 19);
            this.cbx1.TabIndex = 3;
            this.cbx1.Text = "Выбрать все";
            this.cbx1.UseVisualStyleBackColor = true;
            // 
            // gbPar
            // 
            this.gbPar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gbPar.Controls.Add(this.cmb1);
            this.gbPar.Location = new System.Drawing.Point(12, 309);
            this.gbPar.Name = "gbPar";
            this.gbPar.Size = new System.Drawing.Size(258, 60);
            this.gbPar.TabIndex = 15;
            this.gbPar.TabStop = false;
            this.gbPar.Text = "Параметр для заполнения";
            // 
            // cmb1
            // 
            this.cmb1.FormattingEnabled = true;
            this.cmb1.Location = new System.Drawing.Point(15, 26);
            this.cmb1.Name = "cmb1";
            this.cmb1.Size = new System.Drawing.Size(225, 23);
            this.cmb1.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(180, 375);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 17;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(12, 375);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnUpdateMarka
            // 
            this.btnUpdateMarka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdateMarka.BackColor = System.Drawing.SystemColors.Control;
            this.btnUpdateMarka.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateMarka.FlatAppearance.BorderSize = 0;
            this.btnUpdateMarka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateMarka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdateMarka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdateMarka.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpdateMarka.Image = global::LannoVo.Properties.Resources.BS_refresh_32;
            this.btnUpdateMarka.Location = new System.Drawing.Point(236, 276);
            this.btnUpdateMarka.Margin = new System.Windows.Forms.Padding(4);
            this.btnUpdateMarka.Name = "btnUpdateMarka";
            this.btnUpdateMarka.Size = new System.Drawing.Size(32, 32);
            this.btnUpdateMarka.TabIndex = 63;
            this.btnUpdateMarka.UseVisualStyleBackColor = false;
            this.btnUpdateMarka.Click += new System.EventHandler(this.btnUpdateMarka_Click);
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(58, 375);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 64;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmWorksetToParameter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(284, 411);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnUpdateMarka);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gbPar);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.cbxl1);
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(300, 450);
            this.Name = "FrmWorksetToParameter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Запись рабочего набора в параметр";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmWorksetToParameter_FormClosing);
            this.Resize += new System.EventHandler(this.FrmWorksetToParameter_Resize);
            this.gbPar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.CheckedListBox cbxl1;
        public System.Windows.Forms.CheckBox cbx1;
        private System.Windows.Forms.GroupBox gbPar;
        public System.Windows.Forms.ComboBox cmb1;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.Button btnUpdateMarka;
        private System.Windows.Forms.Button btnGuide;
    }
}
