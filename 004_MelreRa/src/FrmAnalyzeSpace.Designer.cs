using System.Windows.Forms;

namespace MelreRa
{
    partial class FrmAnalyzeSpace
    {
        private System.Windows.Forms.ToolTip toolTip;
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAnalyzeSpace));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.btnExportToExcel = new System.Windows.Forms.Button();
            this.btnGuide = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxPhasesForSpaces = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxPhasesLink = new System.Windows.Forms.ComboBox();
            this.cbxLinks = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxLevels = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnYouTube = new System.Windows.Forms.Button();
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.Номер = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Имя = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Площадь = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Изменения = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.level = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnExportToExcel
            // 
            this.btnExportToExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportToExcel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportToExcel.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportToExcel.FlatAppearance.BorderSize = 0;
            this.btnExportToExcel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportToExcel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExportToExcel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnExportToExcel.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnExportToExcel.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToExcel.Image")));
            this.btnExportToExcel.Location = new System.Drawing.Point(100, 568);
            this.btnExportToExcel.Name = "btnExportToExcel";
            this.btnExportToExcel.Size = new System.Drawing.Size(46, 41);
            this.btnExportToExcel.TabIndex = 29;
            this.toolTip.SetToolTip(this.btnExportToExcel, "Выгрузка в Excel");
            this.btnExportToExcel.UseVisualStyleBackColor = false;
            this.btnExportToExcel.Click += new System.EventHandler(this.btnExportToExcel_Click);
            // 
            // btnGuide
            // 
            this.btnGuide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnGuide.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.BorderSize = 0;
            this.btnGuide.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnGuide.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnGuide.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnGuide.Image = global::MelreRa.Properties.Resources._BS_info_color_24;
            this.btnGuide.Location = new System.Drawing.Point(52, 570);
            this.btnGuide.Name = "btnGuide";
            this.btnGuide.Size = new System.Drawing.Size(32, 32);
            this.btnGuide.TabIndex = 43;
            this.btnGuide.UseVisualStyleBackColor = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(360, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(199, 15);
            this.label3.TabIndex = 42;
            this.label3.Text = "Выберите стадию текущей модели";
            // 
            // cbxPhasesForSpaces
            // 
            this.cbxPhasesForSpaces.FormattingEnabled = true;
            this.cbxPhasesForSpaces.Location = new System.Drawing.Point(573, 39);
            this.cbxPhasesForSpaces.Name = "cbxPhasesForSpaces";
            this.cbxPhasesForSpaces.Size = new System.Drawing.Size(206, 23);
            this.cbxPhasesForSpaces.TabIndex = 41;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(137, 15);
            this.label4.TabIndex = 40;
            this.label4.Text = "Выберите стадию связи";
            // 
            // cbxPhasesLink
            // 
            this.cbxPhasesLink.FormattingEnabled = true;
            this.cbxPhasesLink.Location = new System.Drawing.Point(160, 39);
            this.cbxPhasesLink.Name = "cbxPhasesLink";
            this.cbxPhasesLink.Size = new System.Drawing.Size(192, 23);
            this.cbxPhasesLink.TabIndex = 39;
            // 
            // cbxLinks
            // 
            this.cbxLinks.FormattingEnabled = true;
            this.cbxLinks.Location = new System.Drawing.Point(160, 12);
            this.cbxLinks.Name = "cbxLinks";
            this.cbxLinks.Size = new System.Drawing.Size(192, 23);
            this.cbxLinks.TabIndex = 33;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(93, 15);
            this.label2.TabIndex = 32;
            this.label2.Text = "Выберите связь";
            // 
            // cbxLevels
            // 
            this.cbxLevels.FormattingEnabled = true;
            this.cbxLevels.Location = new System.Drawing.Point(573, 12);
            this.cbxLevels.Name = "cbxLevels";
            this.cbxLevels.Size = new System.Drawing.Size(206, 23);
            this.cbxLevels.TabIndex = 31;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(360, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 15);
            this.label1.TabIndex = 30;
            this.label1.Text = "Выберите уровень";
            // 
            // btnYouTube
            // 
            this.btnYouTube.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnYouTube.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.BorderSize = 0;
            this.btnYouTube.FlatAppearance.MouseDownBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatAppearance.MouseOverBackColor = System.Drawing.Color.WhiteSmoke;
            this.btnYouTube.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            this.btnYouTube.ForeColor = System.Drawing.SystemColors.ButtonHighlight;
            this.btnYouTube.Image = global::MelreRa.Properties.Resources.YouTube;
            this.btnYouTube.Location = new System.Drawing.Point(13, 570);
            this.btnYouTube.Name = "btnYouTube";
            this.btnYouTube.Size = new System.Drawing.Size(32, 32);
            this.btnYouTube.TabIndex = 29;
            this.btnYouTube.UseVisualStyleBackColor = false;
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.BackgroundColor = System.Drawing.SystemColors.ButtonHighlight;
            this.dgv1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Номер,
            this.Имя,
            this.Площадь,
            this.Изменения,
            this.level});
            this.dgv1.Location = new System.Drawing.Point(12, 76);
            this.dgv1.Name = "dgv1";
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.RowHeadersWidth = 51;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgv1.Size = new System.Drawing.Size(840, 485);
            this.dgv1.TabIndex = 1;
            // 
            // Номер
            // 
            this.Номер.Frozen = true;
            this.Номер.HeaderText = "Номер помещения";
            this.Номер.MinimumWidth = 6;
            this.Номер.Name = "Номер";
            this.Номер.Width = 125;
            // 
            // Имя
            // 
            this.Имя.Frozen = true;
            this.Имя.HeaderText = "Имя помещения";
            this.Имя.MinimumWidth = 6;
            this.Имя.Name = "Имя";
            this.Имя.Width = 125;
            // 
            // Площадь
            // 
            this.Площадь.Frozen = true;
            this.Площадь.HeaderText = "Площадь помещения";
            this.Площадь.MinimumWidth = 6;
            this.Площадь.Name = "Площадь";
            this.Площадь.Width = 125;
            // 
            // Изменения
            // 
            this.Изменения.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Изменения.HeaderText = "Изменения в помещении";
            this.Изменения.MinimumWidth = 6;
            this.Изменения.Name = "Изменения";
            // 
            // level
            // 
            this.level.HeaderText = "Уровень";
            this.level.Name = "level";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnOk.Location = new System.Drawing.Point(762, 574);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "Готово";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // FrmAnalyzeSpace
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.AutoScroll = false;
            this.ClientSize = new System.Drawing.Size(864, 616);
            this.Controls.Add(this.btnGuide);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxPhasesForSpaces);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cbxPhasesLink);
            this.Controls.Add(this.cbxLinks);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.cbxLevels);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnExportToExcel);
            this.Controls.Add(this.btnYouTube);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(880, 400);
            this.Name = "FrmAnalyzeSpace";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Анализ пространств";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmCreateSpaces_FormClosing);
            this.Shown += new System.EventHandler(this.ShownFrmAnalyzeSpace);
            this.Resize += new System.EventHandler(this.FrmAnalyzeSpace_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private string namePlug = "Пространства";

        public ComboBox cbxPhasesForSpaces;
        private Button btnOk;
        private Label label1;
        private ComboBox cbxLevels;
        private Label label2;
        private ComboBox cbxLinks;
        private Label label4;
        public ComboBox cbxPhasesLink;
        private Label label3;
        private Button btnYouTube;
        private Button btnExportToExcel;
        private DataGridViewTextBoxColumn Номер;
        private DataGridViewTextBoxColumn Имя;
        private DataGridViewTextBoxColumn Площадь;
        private DataGridViewTextBoxColumn Изменения;
        private DataGridViewTextBoxColumn level;
        public DataGridView dgv1;
        private Button btnGuide;
    }
}
