namespace TorteVan
{
    partial class FrmShaftOpenings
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.dgvIdHole = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dgvHoleLevelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.chbxSeeInThreeD = new System.Windows.Forms.CheckBox();
            this.btnAddForLevels = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.btnDeleteShaft = new System.Windows.Forms.Button();
            this.btnAddToShaft = new System.Windows.Forms.Button();
            this.btnDeleteFromShaft = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.chbxCheckAll = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgv1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvIdHole,
            this.dgvHoleLevelName});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgv1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.dgv1.Location = new System.Drawing.Point(13, 13);
            this.dgv1.Margin = new System.Windows.Forms.Padding(4);
            this.dgv1.Name = "dgv1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Segoe UI", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgv1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(321, 420);
            this.dgv1.TabIndex = 10;
            // 
            // dgvIdHole
            // 
            this.dgvIdHole.HeaderText = "Id отверстия";
            this.dgvIdHole.MinimumWidth = 6;
            this.dgvIdHole.Name = "dgvIdHole";
            // 
            // dgvHoleLevelName
            // 
            this.dgvHoleLevelName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dgvHoleLevelName.HeaderText = "Имя уровня";
            this.dgvHoleLevelName.MinimumWidth = 6;
            this.dgvHoleLevelName.Name = "dgvHoleLevelName";
            // 
            // chbxSeeInThreeD
            // 
            this.chbxSeeInThreeD.AutoSize = true;
            this.chbxSeeInThreeD.Location = new System.Drawing.Point(341, 60);
            this.chbxSeeInThreeD.Margin = new System.Windows.Forms.Padding(4);
            this.chbxSeeInThreeD.Name = "chbxSeeInThreeD";
            this.chbxSeeInThreeD.Size = new System.Drawing.Size(40, 19);
            this.chbxSeeInThreeD.TabIndex = 66;
            this.chbxSeeInThreeD.Text = "3D";
            this.chbxSeeInThreeD.UseVisualStyleBackColor = true;
            // 
            // btnAddForLevels
            // 
            this.btnAddForLevels.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddForLevels.BackColor = System.Drawing.SystemColors.Control;
            this.btnAddForLevels.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddForLevels.FlatAppearance.BorderSize = 0;
            this.btnAddForLevels.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddForLevels.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnAddForLevels.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAddForLevels.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnAddForLevels.Image = global::TorteVan.Properties.Resources.BS_add_32;
            this.btnAddForLevels.Location = new System.Drawing.Point(341, 401);
            this.btnAddForLevels.Name = "btnAddForLevels";
            this.btnAddForLevels.Size = new System.Drawing.Size(32, 32);
            this.btnAddForLevels.TabIndex = 122;
            this.btnAddForLevels.UseVisualStyleBackColor = false;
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
            this.btnGuide.Image = global::TorteVan.Properties.Resources.BS_info_color_241;
            this.btnGuide.Location = new System.Drawing.Point(403, 401);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 121;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // btnDeleteShaft
            // 
            this.btnDeleteShaft.FlatAppearance.BorderSize = 0;
            this.btnDeleteShaft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteShaft.Image = global::TorteVan.Properties.Resources.BS_Удалить_шахту_32_96dpi;
            this.btnDeleteShaft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteShaft.Location = new System.Drawing.Point(341, 209);
            this.btnDeleteShaft.Name = "btnDeleteShaft";
            this.btnDeleteShaft.Size = new System.Drawing.Size(100, 40);
            this.btnDeleteShaft.TabIndex = 69;
            this.btnDeleteShaft.Text = "   Удалить шахту";
            this.btnDeleteShaft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteShaft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteShaft.UseVisualStyleBackColor = true;
            this.btnDeleteShaft.Click += new System.EventHandler(this.btnDeleteShaft_Click);
            // 
            // btnAddToShaft
            // 
            this.btnAddToShaft.FlatAppearance.BorderSize = 0;
            this.btnAddToShaft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAddToShaft.Image = global::TorteVan.Properties.Resources.BS_Добавить_отв_в_шахту_32_96dpi;
            this.btnAddToShaft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAddToShaft.Location = new System.Drawing.Point(341, 163);
            this.btnAddToShaft.Name = "btnAddToShaft";
            this.btnAddToShaft.Size = new System.Drawing.Size(100, 40);
            this.btnAddToShaft.TabIndex = 68;
            this.btnAddToShaft.Text = "Добавить в шахту";
            this.btnAddToShaft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnAddToShaft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnAddToShaft.UseVisualStyleBackColor = true;
            this.btnAddToShaft.Click += new System.EventHandler(this.btnAddToShaft_Click);
            // 
            // btnDeleteFromShaft
            // 
            this.btnDeleteFromShaft.FlatAppearance.BorderSize = 0;
            this.btnDeleteFromShaft.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnDeleteFromShaft.Image = global::TorteVan.Properties.Resources.BS_Удалить_отв_в_шахте_32_96dpi;
            this.btnDeleteFromShaft.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteFromShaft.Location = new System.Drawing.Point(341, 117);
            this.btnDeleteFromShaft.Name = "btnDeleteFromShaft";
            this.btnDeleteFromShaft.Size = new System.Drawing.Size(100, 40);
            this.btnDeleteFromShaft.TabIndex = 67;
            this.btnDeleteFromShaft.Text = "Удалить из шахты";
            this.btnDeleteFromShaft.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteFromShaft.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnDeleteFromShaft.UseVisualStyleBackColor = true;
            this.btnDeleteFromShaft.Click += new System.EventHandler(this.btndeleteFromShaft_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetting.Image = global::TorteVan.Properties.Resources.BS_Выбрать_шахту_32_96dpi;
            this.btnSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSetting.Location = new System.Drawing.Point(341, 13);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(100, 40);
            this.btnSetting.TabIndex = 65;
            this.btnSetting.Text = "     Выбор";
            this.btnSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnSetting.UseVisualStyleBackColor = true;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            // 
            // chbxCheckAll
            // 
            this.chbxCheckAll.AutoSize = true;
            this.chbxCheckAll.Location = new System.Drawing.Point(341, 86);
            this.chbxCheckAll.Margin = new System.Windows.Forms.Padding(4);
            this.chbxCheckAll.Name = "chbxCheckAll";
            this.chbxCheckAll.Size = new System.Drawing.Size(101, 19);
            this.chbxCheckAll.TabIndex = 123;
            this.chbxCheckAll.Text = "Выбирать все";
            this.chbxCheckAll.UseVisualStyleBackColor = true;
            // 
            // FrmShaftOpenings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(451, 446);
            this.Controls.Add(this.chbxCheckAll);
            this.Controls.Add(this.btnAddForLevels);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnDeleteShaft);
            this.Controls.Add(this.btnAddToShaft);
            this.Controls.Add(this.btnDeleteFromShaft);
            this.Controls.Add(this.chbxSeeInThreeD);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.dgv1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmShaftOpenings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmRefuseHole_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvIdHole;
        private System.Windows.Forms.DataGridViewTextBoxColumn dgvHoleLevelName;
        public System.Windows.Forms.CheckBox chbxSeeInThreeD;
        public System.Windows.Forms.Button btnDeleteFromShaft;
        public System.Windows.Forms.Button btnAddToShaft;
        public System.Windows.Forms.Button btnDeleteShaft;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.Button btnAddForLevels;
        public System.Windows.Forms.CheckBox chbxCheckAll;
    }
}
