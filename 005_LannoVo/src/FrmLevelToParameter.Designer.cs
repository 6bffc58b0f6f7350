namespace LannoVo
{
    partial class FrmLevelToParameter
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.CheckedListBox cbxl1;
        public System.Windows.Forms.CheckBox cbx1;
        private System.Windows.Forms.GroupBox gbPar;
        public System.Windows.Forms.ComboBox cmb1;
        public System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnYouTube;
        public System.Windows.Forms.Button btnUpdateMarka;
        private System.Windows.Forms.Button btnGuide;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			cbxl1 = new System.Windows.Forms.CheckedListBox();
			cbx1 = new System.Windows.Forms.CheckBox();
			gbPar = new System.Windows.Forms.GroupBox();
			cmb1 = new System.Windows.Forms.ComboBox();
			btnOk = new System.Windows.Forms.Button();
			btnYouTube = new System.Windows.Forms.Button();
			btnUpdateMarka = new System.Windows.Forms.Button();
			btnGuide = new System.Windows.Forms.Button();

			gbPar.SuspendLayout();
			SuspendLayout();
			//
			// cbxl1
			//
			cbxl1.CheckOnClick = true;
			cbxl1.FormattingEnabled = true;
			cbxl1.HorizontalScrollbar = true;
			cbxl1.Location = new System.Drawing.Point(12, 12);
			cbxl1.Name = "cbxl1";
			cbxl1.Size = new System.Drawing.Size(259, 292);
			cbxl1.TabIndex = 2;
			//
			// cbx1
			//
			cbx1.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			cbx1.AutoSize = true;
			cbx1.Location = new System.Drawing.Point(12, 319);
			cbx1.Name = "cbx1";
			cbx1.Size = new System.Drawing.Size(94, 19);
			cbx1.TabIndex = 3;
			cbx1.Text = "Выбрать все";
			cbx1.UseVisualStyleBackColor = true;
			//
			// gbPar
			//
			gbPar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			gbPar.Controls.Add(cmb1);
			gbPar.Location = new System.Drawing.Point(12, 344);
			gbPar.Name = "gbPar";
			gbPar.Size = new System.Drawing.Size(259, 60);
			gbPar.TabIndex = 16;
			gbPar.TabStop = false;
			gbPar.Text = "Параметр для заполнения";
			//
			// cmb1
			//
			cmb1.FormattingEnabled = true;
			cmb1.Location = new System.Drawing.Point(15, 26);
			cmb1.Name = "cmb1";
			cmb1.Size = new System.Drawing.Size(225, 23);
			cmb1.TabIndex = 1;
			//
			// btnOk
			//
			btnOk.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			btnOk.Location = new System.Drawing.Point(181, 417);
			btnOk.Name = "btnOk";
			btnOk.Size = new System.Drawing.Size(90, 30);
			btnOk.TabIndex = 19;
			btnOk.Text = "Готово";
			btnOk.UseVisualStyleBackColor = true;
			//
			// btnYouTube
			//
			btnYouTube.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnYouTube.BackColor = System.Drawing.SystemColors.Control;
			btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
			btnYouTube.FlatAppearance.BorderSize = 0;
			btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
			btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			btnYouTube.Image = LannoVo.Properties.Resources.YouTube;
			btnYouTube.Location = new System.Drawing.Point(12, 415);
			btnYouTube.Name = "btnYouTube";
			btnYouTube.Size = new System.Drawing.Size(40, 32);
			btnYouTube.TabIndex = 21;
			btnYouTube.UseVisualStyleBackColor = false;
			//
			// btnUpdateMarka
			//
			btnUpdateMarka.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			btnUpdateMarka.BackColor = System.Drawing.SystemColors.Control;
			btnUpdateMarka.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
			btnUpdateMarka.FlatAppearance.BorderSize = 0;
			btnUpdateMarka.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
			btnUpdateMarka.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			btnUpdateMarka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnUpdateMarka.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			btnUpdateMarka.Image = LannoVo.Properties.Resources.BS_refresh_32;
			btnUpdateMarka.Location = new System.Drawing.Point(238, 314);
			btnUpdateMarka.Margin = new System.Windows.Forms.Padding(4);
			btnUpdateMarka.Name = "btnUpdateMarka";
			btnUpdateMarka.Size = new System.Drawing.Size(32, 32);
			btnUpdateMarka.TabIndex = 64;
			btnUpdateMarka.UseVisualStyleBackColor = false;
			btnUpdateMarka.Click += btnUpdateMarka_Click;
			//
			// btnGuide
			//
			btnGuide.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			btnGuide.BackColor = System.Drawing.SystemColors.Control;
			btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
			btnGuide.FlatAppearance.BorderSize = 0;
			btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
			btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
			btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
			btnGuide.Image = LannoVo.Properties.Resources.BS_info_color_24;
			btnGuide.Location = new System.Drawing.Point(58, 415);
			btnGuide.Name = "btnGuide";
			btnGuide.Size = new System.Drawing.Size(32, 32);
			btnGuide.TabIndex = 65;
			btnGuide.UseVisualStyleBackColor = false;
			//
			// FrmLevelToParameter
			//
			AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoScroll = false;
			ClientSize = new System.Drawing.Size(283, 461);
			Controls.Add(btnGuide);
			Controls.Add(btnUpdateMarka);
			Controls.Add(btnYouTube);
			Controls.Add(btnOk);
			Controls.Add(gbPar);
			Controls.Add(cbx1);
			Controls.Add(cbxl1);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			KeyPreview = true;
			MinimumSize = new System.Drawing.Size(283, 461);
			Name = "FrmLevelToParameter";
			StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			Text = "Запись уровня в параметр";
			FormClosed += FrmLevelToParameter_FormClosed;
			Resize += FrmLevelToParameter_Resize;
			gbPar.ResumeLayout(false);

			ResumeLayout(false);
			PerformLayout();
        }

        #endregion
    }
}
