namespace SolraTro
{
    partial class FrmCreateFilters
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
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
            this.components = new System.ComponentModel.Container();
            this.treeListView = new BrightIdeasSoftware.TreeListView();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxNameFilter = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).BeginInit();
            this.SuspendLayout();
            // 
            // treeListView
            // 
            this.treeListView.CellEditActivation = BrightIdeasSoftware.ObjectListView.CellEditActivateMode.SingleClick;
            this.treeListView.CellEditTabChangesRows = true;
            this.treeListView.CellEditUseWholeCell = false;
            this.treeListView.GridLines = true;
            this.treeListView.HideSelection = false;
            this.treeListView.Location = new System.Drawing.Point(12, 44);
            this.treeListView.Name = "treeListView";
            this.treeListView.ShowGroups = false;
            this.treeListView.Size = new System.Drawing.Size(722, 328);
            this.treeListView.TabIndex = 0;
            this.treeListView.UseCompatibleStateImageBehavior = false;
            this.treeListView.View = System.Windows.Forms.View.Details;
            this.treeListView.VirtualMode = true;
            this.treeListView.CellEditFinished += new BrightIdeasSoftware.CellEditEventHandler(this.treeListView_CellEditFinished);
            this.treeListView.CellEditFinishing += new BrightIdeasSoftware.CellEditEventHandler(this.treeListView_CellEditFinishing);
            this.treeListView.CellEditStarting += new BrightIdeasSoftware.CellEditEventHandler(this.treeListView1_CellEditStarting);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 19);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Введите имя";
            // 
            // tbxNameFilter
            // 
            this.tbxNameFilter.Location = new System.Drawing.Point(90, 16);
            this.tbxNameFilter.Name = "tbxNameFilter";
            this.tbxNameFilter.Size = new System.Drawing.Size(177, 23);
            this.tbxNameFilter.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSave.Location = new System.Drawing.Point(650, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(84, 32);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "Сохранить";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // FrmCreateFilters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 384);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.tbxNameFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.treeListView);
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmCreateFilters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Создание фильтра/условия";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmExportImportExcel_FormClosing);
            this.SizeChanged += new System.EventHandler(this.Form_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.treeListView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        public BrightIdeasSoftware.TreeListView treeListView;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxNameFilter;
        private System.Windows.Forms.Button btnSave;
    }
}
