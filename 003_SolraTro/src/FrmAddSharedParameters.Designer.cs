namespace SolraTro
{
    partial class FrmAddSharedParameters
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
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Parameter_Family = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.TypeBlackWall = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Fop = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Instance = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeValue = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.cbx1 = new System.Windows.Forms.CheckedListBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.btnSaveSets = new System.Windows.Forms.Button();
            this.btnDeleteSet = new System.Windows.Forms.Button();
            this.cbxListSets = new System.Windows.Forms.ComboBox();
            this.rbtOpenFamily = new System.Windows.Forms.RadioButton();
            this.rbtFamiliesInFolder = new System.Windows.Forms.RadioButton();
            this.btnGuide = new System.Windows.Forms.Button();
            this.tbxFilter = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnSelectFop = new System.Windows.Forms.Button();
            this.tbxFOPPath = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(1071, 517);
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
            this.dgv1.AllowUserToResizeColumns = false;
            this.dgv1.AllowUserToResizeRows = false;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Parameter_Family,
            this.TypeBlackWall,
            this.Fop,
            this.Instance,
            this.value,
            this.typeValue});
            this.dgv1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dgv1.Location = new System.Drawing.Point(387, 122);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(774, 389);
            this.dgv1.TabIndex = 13;
            // 
            // Parameter_Family
            // 
            this.Parameter_Family.HeaderText = "Добавить";
            this.Parameter_Family.Name = "Parameter_Family";
            this.Parameter_Family.Width = 70;
            // 
            // TypeBlackWall
            // 
            this.TypeBlackWall.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.TypeBlackWall.HeaderText = "Имя параметра";
            this.TypeBlackWall.MinimumWidth = 10;
            this.TypeBlackWall.Name = "TypeBlackWall";
            this.TypeBlackWall.ReadOnly = true;
            this.TypeBlackWall.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // Fop
            // 
            this.Fop.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.Fop.HeaderText = "Группа";
            this.Fop.MinimumWidth = 150;
            this.Fop.Name = "Fop";
            this.Fop.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Fop.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.Fop.Width = 150;
            // 
            // Instance
            // 
            this.Instance.HeaderText = "Экземпляр";
            this.Instance.Name = "Instance";
            // 
            // value
            // 
            this.value.HeaderText = "Значение";
            this.value.Name = "value";
            // 
            // typeValue
            // 
            this.typeValue.HeaderText = "Тип заполнения";
            this.typeValue.Name = "typeValue";
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(12, 523);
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
            this.cbx1.Size = new System.Drawing.Size(360, 400);
            this.cbx1.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(181, 15);
            this.label2.TabIndex = 36;
            this.label2.Text = "Выберите папку с семействами";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(12, 89);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(264, 23);
            this.tbx1.TabIndex = 34;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(282, 82);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(90, 30);
            this.btnSelect.TabIndex = 35;
            this.btnSelect.Text = "Обзор";
            this.btnSelect.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(175, 523);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(197, 19);
            this.checkBox3.TabIndex = 32;
            this.checkBox3.Text = "Включать из вложенных папок";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnYouTube.BackColor = System.Drawing.SystemColors.Control;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::SolraTro.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(1121, 7);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(40, 32);
            this.btnYouTube.TabIndex = 30;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // button1
            // 
            this.button1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.button1.Location = new System.Drawing.Point(387, 517);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(127, 30);
            this.button1.TabIndex = 1;
            this.button1.Text = "Сбросить все";
            this.button1.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(520, 527);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 15);
            this.label1.TabIndex = 31;
            this.label1.Text = "label1";
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(1013, 94);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(147, 19);
            this.checkBox1.TabIndex = 32;
            this.checkBox1.Text = "Скрыть невыбранные";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(379, 19);
            this.label6.MaximumSize = new System.Drawing.Size(250, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(91, 15);
            this.label6.TabIndex = 26;
            this.label6.Text = "Выбрать набор";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(379, 49);
            this.label7.MaximumSize = new System.Drawing.Size(250, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(118, 15);
            this.label7.TabIndex = 25;
            this.label7.Text = "Введите имя набора";
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(535, 46);
            this.tbx3.Name = "tbx3";
            this.tbx3.Size = new System.Drawing.Size(105, 23);
            this.tbx3.TabIndex = 24;
            // 
            // btnSaveSets
            // 
            this.btnSaveSets.Location = new System.Drawing.Point(658, 43);
            this.btnSaveSets.Name = "btnSaveSets";
            this.btnSaveSets.Size = new System.Drawing.Size(83, 23);
            this.btnSaveSets.TabIndex = 29;
            this.btnSaveSets.Text = "Сохранить";
            this.btnSaveSets.UseVisualStyleBackColor = true;
            // 
            // btnDeleteSet
            // 
            this.btnDeleteSet.Location = new System.Drawing.Point(658, 14);
            this.btnDeleteSet.Name = "btnDeleteSet";
            this.btnDeleteSet.Size = new System.Drawing.Size(83, 23);
            this.btnDeleteSet.TabIndex = 28;
            this.btnDeleteSet.Text = "Удалить";
            this.btnDeleteSet.UseVisualStyleBackColor = true;
            // 
            // cbxListSets
            // 
            this.cbxListSets.FormattingEnabled = true;
            this.cbxListSets.Location = new System.Drawing.Point(535, 16);
            this.cbxListSets.Name = "cbxListSets";
            this.cbxListSets.Size = new System.Drawing.Size(105, 23);
            this.cbxListSets.TabIndex = 27;
            // 
            // rbtOpenFamily
            // 
            this.rbtOpenFamily.AutoSize = true;
            this.rbtOpenFamily.Location = new System.Drawing.Point(17, 15);
            this.rbtOpenFamily.Name = "rbtOpenFamily";
            this.rbtOpenFamily.Size = new System.Drawing.Size(148, 19);
            this.rbtOpenFamily.TabIndex = 37;
            this.rbtOpenFamily.TabStop = true;
            this.rbtOpenFamily.Text = "В открытое семейство";
            this.rbtOpenFamily.UseVisualStyleBackColor = true;
            // 
            // rbtFamiliesInFolder
            // 
            this.rbtFamiliesInFolder.AutoSize = true;
            this.rbtFamiliesInFolder.Location = new System.Drawing.Point(17, 41);
            this.rbtFamiliesInFolder.Name = "rbtFamiliesInFolder";
            this.rbtFamiliesInFolder.Size = new System.Drawing.Size(194, 19);
            this.rbtFamiliesInFolder.TabIndex = 38;
            this.rbtFamiliesInFolder.TabStop = true;
            this.rbtFamiliesInFolder.Text = "В семейства выбранной папки";
            this.rbtFamiliesInFolder.UseVisualStyleBackColor = true;
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGuide.BackColor = System.Drawing.SystemColors.Control;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::SolraTro.Properties.Resources.BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(1083, 7);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 39;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // tbxFilter
            // 
            this.tbxFilter.Location = new System.Drawing.Point(459, 91);
            this.tbxFilter.Name = "tbxFilter";
            this.tbxFilter.Size = new System.Drawing.Size(250, 23);
            this.tbxFilter.TabIndex = 40;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(391, 96);
            this.label3.MaximumSize = new System.Drawing.Size(250, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 15);
            this.label3.TabIndex = 41;
            this.label3.Text = "Фильтр";
            // 
            // btnSelectFop
            // 
            this.btnSelectFop.Location = new System.Drawing.Point(957, 14);
            this.btnSelectFop.Name = "btnSelectFop";
            this.btnSelectFop.Size = new System.Drawing.Size(100, 50);
            this.btnSelectFop.TabIndex = 42;
            this.btnSelectFop.Text = "Выбрать ФОП";
            this.btnSelectFop.UseVisualStyleBackColor = true;
            // 
            // tbxFOPPath
            // 
            this.tbxFOPPath.Location = new System.Drawing.Point(757, 14);
            this.tbxFOPPath.Name = "tbxFOPPath";
            this.tbxFOPPath.Size = new System.Drawing.Size(194, 23);
            this.tbxFOPPath.TabIndex = 43;
            this.tbxFOPPath.TextChanged += new System.EventHandler(this.tbxFOPPath_TextChanged);
            // 
            // FrmAddSharedParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1173, 555);
            this.Controls.Add(this.tbxFOPPath);
            this.Controls.Add(this.btnSelectFop);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbxFilter);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.rbtFamiliesInFolder);
            this.Controls.Add(this.rbtOpenFamily);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.cbxListSets);
            this.Controls.Add(this.btnDeleteSet);
            this.Controls.Add(this.btnSaveSets);
            this.Controls.Add(this.tbx3);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmAddSharedParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить общие параметры";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmAddSharedParameters_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.Button btnOk;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.CheckBox checkBox2;
        public System.Windows.Forms.CheckedListBox cbx1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbx1;
        public System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Parameter_Family;
        private System.Windows.Forms.DataGridViewTextBoxColumn TypeBlackWall;
        private System.Windows.Forms.DataGridViewComboBoxColumn Fop;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Instance;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewComboBoxColumn typeValue;
        private System.Windows.Forms.Button btnYouTube;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        public System.Windows.Forms.TextBox tbx3;
        private System.Windows.Forms.Button btnSaveSets;
        private System.Windows.Forms.Button btnDeleteSet;
        public System.Windows.Forms.ComboBox cbxListSets;
        public System.Windows.Forms.RadioButton rbtOpenFamily;
        public System.Windows.Forms.RadioButton rbtFamiliesInFolder;
        private System.Windows.Forms.Button btnGuide;
        public System.Windows.Forms.TextBox tbxFilter;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnSelectFop;
        public System.Windows.Forms.TextBox tbxFOPPath;
    }
}
