namespace LannoVo
{
    partial class FrmPinElements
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnPin = new System.Windows.Forms.Button();
            this.btnUnPin = new System.Windows.Forms.Button();
            this.chbxAxis = new System.Windows.Forms.CheckBox();
            this.chbxLevels = new System.Windows.Forms.CheckBox();
            this.chbxLinks = new System.Windows.Forms.CheckBox();
            this.chbxDWG = new System.Windows.Forms.CheckBox();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnPin
            // 
            this.btnPin.Location = new System.Drawing.Point(10, 110);
            this.btnPin.Name = "btnPin";
            this.btnPin.Size = new System.Drawing.Size(83, 35);
            this.btnPin.TabIndex = 0;
            this.btnPin.Text = "Закрепить";
            this.btnPin.UseVisualStyleBackColor = true;
            this.btnPin.Click += new System.EventHandler(this.btnPin_Click);
            // 
            // btnUnPin
            // 
            this.btnUnPin.Location = new System.Drawing.Point(99, 110);
            this.btnUnPin.Name = "btnUnPin";
            this.btnUnPin.Size = new System.Drawing.Size(83, 35);
            this.btnUnPin.TabIndex = 0;
            this.btnUnPin.Text = "Открепить";
            this.btnUnPin.UseVisualStyleBackColor = true;
            this.btnUnPin.Click += new System.EventHandler(this.btnUnPin_Click);
            // 
            // chbxAxis
            // 
            this.chbxAxis.AutoSize = true;
            this.chbxAxis.Location = new System.Drawing.Point(12, 12);
            this.chbxAxis.Name = "chbxAxis";
            this.chbxAxis.Size = new System.Drawing.Size(48, 19);
            this.chbxAxis.TabIndex = 1;
            this.chbxAxis.Text = "Оси";
            this.chbxAxis.UseVisualStyleBackColor = true;
            // 
            // chbxLevels
            // 
            this.chbxLevels.AutoSize = true;
            this.chbxLevels.Location = new System.Drawing.Point(12, 35);
            this.chbxLevels.Name = "chbxLevels";
            this.chbxLevels.Size = new System.Drawing.Size(67, 19);
            this.chbxLevels.TabIndex = 1;
            this.chbxLevels.Text = "Уровни";
            this.chbxLevels.UseVisualStyleBackColor = true;
            // 
            // chbxLinks
            // 
            this.chbxLinks.AutoSize = true;
            this.chbxLinks.Location = new System.Drawing.Point(12, 58);
            this.chbxLinks.Name = "chbxLinks";
            this.chbxLinks.Size = new System.Drawing.Size(58, 19);
            this.chbxLinks.TabIndex = 1;
            this.chbxLinks.Text = "Связи";
            this.chbxLinks.UseVisualStyleBackColor = true;
            // 
            // chbxDWG
            // 
            this.chbxDWG.AutoSize = true;
            this.chbxDWG.Location = new System.Drawing.Point(12, 81);
            this.chbxDWG.Name = "chbxDWG";
            this.chbxDWG.Size = new System.Drawing.Size(53, 19);
            this.chbxDWG.TabIndex = 1;
            this.chbxDWG.Text = "DWG";
            this.chbxDWG.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(136, 12);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 19;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(141, 50);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 27;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmPinElements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(194, 153);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.chbxDWG);
            this.Controls.Add(this.chbxLinks);
            this.Controls.Add(this.chbxLevels);
            this.Controls.Add(this.chbxAxis);
            this.Controls.Add(this.btnUnPin);
            this.Controls.Add(this.btnPin);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FrmPinElements";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Закрепить/открепить";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnPin;
        private System.Windows.Forms.Button btnUnPin;
        private System.Windows.Forms.CheckBox chbxAxis;
        private System.Windows.Forms.CheckBox chbxLevels;
        private System.Windows.Forms.CheckBox chbxLinks;
        private System.Windows.Forms.CheckBox chbxDWG;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
    }
}
