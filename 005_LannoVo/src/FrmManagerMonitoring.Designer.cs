namespace LannoVo
{
    partial class FrmManagerMonitoring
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv2 = new System.Windows.Forms.DataGridView();
            this.dgvNameLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwIdLink = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwIdElement = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwNameFamily = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwComment = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgwSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.cbxLinkModels = new System.Windows.Forms.ComboBox();
            this.cbxStatus = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.chbx3d = new System.Windows.Forms.CheckBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnListParameters = new System.Windows.Forms.Button();
            this.btnSetDifference = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnStopMonitoring = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv2
            // 
            this.dgv2.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.dgv2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv2.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvNameLink,
            this.dgwIdLink,
            this.dgwIdElement,
            this.dgwNameFamily,
            this.dgwComment,
            this.dgwSelect});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv2.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv2.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgv2.Location = new System.Drawing.Point(12, 45);
            this.dgv2.Name = "dgv2";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv2.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv2.RowHeadersVisible = false;
            this.dgv2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv2.Size = new System.Drawing.Size(960, 450);
            this.dgv2.TabIndex = 9;
            // 
            // dgvNameLink
            // 
            this.dgvNameLink.HeaderText = "Имя связи";
            this.dgvNameLink.Name = "dgvNameLink";
            this.dgvNameLink.Width = 200;
            // 
            // dgwIdLink
            // 
            this.dgwIdLink.HeaderText = "ID Связи";
            this.dgwIdLink.Name = "dgwIdLink";
            // 
            // dgwIdElement
            // 
            this.dgwIdElement.HeaderText = "ID Элемента";
            this.dgwIdElement.Name = "dgwIdElement";
            // 
            // dgwNameFamily
            // 
            this.dgwNameFamily.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgwNameFamily.HeaderText = "Имя семейства";
            this.dgwNameFamily.Name = "dgwNameFamily";
            // 
            // dgwComment
            // 
            this.dgwComment.HeaderText = "Статус";
            this.dgwComment.Name = "dgwComment";
            this.dgwComment.Width = 278;
            // 
            // dgwSelect
            // 
            this.dgwSelect.HeaderText = "Выбор";
            this.dgwSelect.Name = "dgwSelect";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 15);
            this.label1.TabIndex = 12;
            this.label1.Text = "Выберите связь";
            // 
            // cbxLinkModels
            // 
            this.cbxLinkModels.FormattingEnabled = true;
            this.cbxLinkModels.Location = new System.Drawing.Point(112, 12);
            this.cbxLinkModels.Name = "cbxLinkModels";
            this.cbxLinkModels.Size = new System.Drawing.Size(236, 23);
            this.cbxLinkModels.TabIndex = 11;
            // 
            // cbxStatus
            // 
            this.cbxStatus.FormattingEnabled = true;
            this.cbxStatus.Location = new System.Drawing.Point(474, 12);
            this.cbxStatus.Name = "cbxStatus";
            this.cbxStatus.Size = new System.Drawing.Size(284, 23);
            this.cbxStatus.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(359, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 15);
            this.label2.TabIndex = 12;
            this.label2.Text = "Выберите статус";
            // 
            // checkBox1
            // 
            this.checkBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(874, 16);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(94, 19);
            this.checkBox1.TabIndex = 27;
            this.checkBox1.Text = "Выбрать все";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // chbx3d
            // 
            this.chbx3d.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.chbx3d.AutoSize = true;
            this.chbx3d.Location = new System.Drawing.Point(54, 515);
            this.chbx3d.Name = "chbx3d";
            this.chbx3d.Size = new System.Drawing.Size(40, 19);
            this.chbx3d.TabIndex = 28;
            this.chbx3d.Text = "3D";
            this.chbx3d.UseVisualStyleBackColor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdate.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdate.FlatAppearance.BorderSize = 0;
            this.btnUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnUpdate.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnUpdate.Image = global::LannoVo.Properties.Resources.BS_refresh_32;
            this.btnUpdate.Location = new System.Drawing.Point(767, 7);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(32, 32);
            this.btnUpdate.TabIndex = 29;
            this.btnUpdate.UseVisualStyleBackColor = false;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnListParameters
            // 
            this.btnListParameters.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnListParameters.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnListParameters.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnListParameters.FlatAppearance.BorderSize = 0;
            this.btnListParameters.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnListParameters.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnListParameters.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnListParameters.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnListParameters.Image = global::LannoVo.Properties.Resources.BS_List;
            this.btnListParameters.Location = new System.Drawing.Point(100, 504);
            this.btnListParameters.Name = "btnListParameters";
            this.btnListParameters.Size = new System.Drawing.Size(36, 36);
            this.btnListParameters.TabIndex = 26;
            this.btnListParameters.UseVisualStyleBackColor = false;
            this.btnListParameters.Click += new System.EventHandler(this.btnListParameters_Click);
            // 
            // btnSetDifference
            // 
            this.btnSetDifference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSetDifference.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDifference.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDifference.FlatAppearance.BorderSize = 0;
            this.btnSetDifference.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDifference.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSetDifference.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetDifference.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSetDifference.Image = global::LannoVo.Properties.Resources.BS_Принять_изменения;
            this.btnSetDifference.Location = new System.Drawing.Point(936, 508);
            this.btnSetDifference.Name = "btnSetDifference";
            this.btnSetDifference.Size = new System.Drawing.Size(32, 32);
            this.btnSetDifference.TabIndex = 25;
            this.btnSetDifference.UseVisualStyleBackColor = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSelect.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatAppearance.BorderSize = 0;
            this.btnSelect.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnSelect.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSelect.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnSelect.Image = global::LannoVo.Properties.Resources.BS_Выбор1;
            this.btnSelect.Location = new System.Drawing.Point(12, 504);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(36, 36);
            this.btnSelect.TabIndex = 24;
            this.btnSelect.UseVisualStyleBackColor = false;
            // 
            // btnStopMonitoring
            // 
            this.btnStopMonitoring.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnStopMonitoring.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStopMonitoring.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnStopMonitoring.FlatAppearance.BorderSize = 0;
            this.btnStopMonitoring.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStopMonitoring.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnStopMonitoring.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnStopMonitoring.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnStopMonitoring.Image = global::LannoVo.Properties.Resources.BS_Остановить_мониторинг;
            this.btnStopMonitoring.Location = new System.Drawing.Point(142, 506);
            this.btnStopMonitoring.Name = "btnStopMonitoring";
            this.btnStopMonitoring.Size = new System.Drawing.Size(36, 36);
            this.btnStopMonitoring.TabIndex = 30;
            this.btnStopMonitoring.UseVisualStyleBackColor = false;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::LannoVo.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(799, 508);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(32, 32);
            this.btnYouTube.TabIndex = 54;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::LannoVo.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(761, 508);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 55;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // FrmManagerMonitoring
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = false;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(984, 551);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.btnStopMonitoring);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.chbx3d);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btnListParameters);
            this.Controls.Add(this.btnSetDifference);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxStatus);
            this.Controls.Add(this.cbxLinkModels);
            this.Controls.Add(this.dgv2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(1000, 590);
            this.Name = "FrmManagerMonitoring";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Manager marks";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCopyElementsFromLink_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dgv2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbxLinkModels;
        public System.Windows.Forms.ComboBox cbxStatus;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.Button btnSetDifference;
        public System.Windows.Forms.Button btnListParameters;
        private System.Windows.Forms.CheckBox checkBox1;
        public System.Windows.Forms.CheckBox chbx3d;
        public System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvNameLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgwIdLink;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgwIdElement;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgwNameFamily;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgwComment;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dgwSelect;
        public System.Windows.Forms.Button btnStopMonitoring;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
    }
}
