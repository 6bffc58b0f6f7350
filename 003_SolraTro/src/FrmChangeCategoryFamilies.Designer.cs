namespace SolraTro
{
    partial class FrmChangeCategoryFamilies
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOk = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.TypeBlackWall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fop = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.cbx1 = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.rbtFamiliesInProject = new System.Windows.Forms.RadioButton();
            this.rbtFamiliesInFolder = new System.Windows.Forms.RadioButton();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.cbxAllCats = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(1129, 517);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.AllowUserToOrderColumns = true;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TypeBlackWall,
            this.value,
            this.Fop});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(390, 38);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(829, 473);
            this.dgv1.TabIndex = 13;
            // 
            // TypeBlackWall
            // 
            this.TypeBlackWall.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TypeBlackWall.HeaderText = "Имя семейства";
            this.TypeBlackWall.MinimumWidth = 10;
            this.TypeBlackWall.Name = "TypeBlackWall";
            this.TypeBlackWall.ReadOnly = true;
            this.TypeBlackWall.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // value
            // 
            this.value.HeaderText = "Категория";
            this.value.Name = "value";
            this.value.Width = 200;
            // 
            // Fop
            // 
            this.Fop.HeaderText = "Заменяемая категория";
            this.Fop.MinimumWidth = 200;
            this.Fop.Name = "Fop";
            this.Fop.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Fop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Fop.Width = 300;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 522);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(94, 19);
            this.checkBox2.TabIndex = 32;
            this.checkBox2.Text = "Выбрать все";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // cbx1
            // 
            this.cbx1.AllowDrop = true;
            this.cbx1.CheckOnClick = true;
            this.cbx1.FormattingEnabled = true;
            this.cbx1.Location = new System.Drawing.Point(12, 117);
            this.cbx1.Name = "cbx1";
            this.cbx1.Size = new System.Drawing.Size(316, 400);
            this.cbx1.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 15);
            this.label2.TabIndex = 36;
            this.label2.Text = "Выберите папку с семействами";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(12, 86);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(264, 23);
            this.tbx1.TabIndex = 34;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(282, 76);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 30);
            this.btnSelect.TabIndex = 35;
            this.btnSelect.Text = "Обзор";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(129, 522);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(197, 19);
            this.checkBox3.TabIndex = 32;
            this.checkBox3.Text = "Включать из вложенных папок";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // rbtFamiliesInProject
            // 
            this.rbtFamiliesInProject.AutoSize = true;
            this.rbtFamiliesInProject.Location = new System.Drawing.Point(12, 12);
            this.rbtFamiliesInProject.Name = "rbtFamiliesInProject";
            this.rbtFamiliesInProject.Size = new System.Drawing.Size(140, 19);
            this.rbtFamiliesInProject.TabIndex = 37;
            this.rbtFamiliesInProject.TabStop = true;
            this.rbtFamiliesInProject.Text = "Семейства в проекте";
            this.rbtFamiliesInProject.UseVisualStyleBackColor = true;
            this.rbtFamiliesInProject.CheckedChanged += new System.EventHandler(this.rbtFamiliesInProject_CheckedChanged);
            // 
            // rbtFamiliesInFolder
            // 
            this.rbtFamiliesInFolder.AutoSize = true;
            this.rbtFamiliesInFolder.Location = new System.Drawing.Point(12, 38);
            this.rbtFamiliesInFolder.Name = "rbtFamiliesInFolder";
            this.rbtFamiliesInFolder.Size = new System.Drawing.Size(128, 19);
            this.rbtFamiliesInFolder.TabIndex = 37;
            this.rbtFamiliesInFolder.TabStop = true;
            this.rbtFamiliesInFolder.Text = "Семейства в папке";
            this.rbtFamiliesInFolder.UseVisualStyleBackColor = true;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(334, 297);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(50, 30);
            this.btnUpdate.TabIndex = 35;
            this.btnUpdate.Text = "->";
            this.btnUpdate.UseVisualStyleBackColor = true;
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
            this.btnYouTube.Image = global::SolraTro.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(390, 517);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 38;
            this.btnYouTube.UseVisualStyleBackColor = false;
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
            this.btnGuide.Image = global::SolraTro.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(436, 517);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 39;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // cbxAllCats
            // 
            this.cbxAllCats.FormattingEnabled = true;
            this.cbxAllCats.Location = new System.Drawing.Point(915, 8);
            this.cbxAllCats.Name = "cbxAllCats";
            this.cbxAllCats.Size = new System.Drawing.Size(304, 23);
            this.cbxAllCats.TabIndex = 40;
            this.cbxAllCats.SelectedIndexChanged += new System.EventHandler(this.cbxAllCats_SelectedIndexChanged);
            // 
            // FrmChangeCategoryFamilies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1231, 555);
            this.Controls.Add(this.cbxAllCats);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.rbtFamiliesInFolder);
            this.Controls.Add(this.rbtFamiliesInProject);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmChangeCategoryFamilies";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Изменить категорию у семейств";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddSharedParameters_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        public System.Windows.Forms.Button btnOk;

        private Autodesk.Revit.DB.Document _doc;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckedListBox cbx1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbx1;
        public System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.CheckBox checkBox3;
        public System.Windows.Forms.RadioButton rbtFamiliesInProject;
        public System.Windows.Forms.RadioButton rbtFamiliesInFolder;
        public System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button btnGuide;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeBlackWall;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewComboBoxColumn Fop;
        private Autodesk.Revit.UI.UIDocument _uidoc;
        private System.Windows.Forms.ComboBox cbxAllCats;
        private string namePlug = "Изменить категорию";
    }
}
