namespace Torrefen {
    partial class FrmDataBaseUsers {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.GV1 = new System.Windows.Forms.DataGridView();
            this.userslistDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pluginnameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dbeginDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dendDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntnowDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cntDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pluginidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.useridDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ldataTableBS = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.GV1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldataTableBS)).BeginInit();
            this.SuspendLayout();
            // 
            // GV1
            // 
            this.GV1.AllowUserToAddRows = false;
            this.GV1.AllowUserToDeleteRows = false;
            this.GV1.AutoGenerateColumns = false;
            this.GV1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GV1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pluginnameDataGridViewTextBoxColumn,
            this.dbeginDataGridViewTextBoxColumn,
            this.dendDataGridViewTextBoxColumn,
            this.cntnowDataGridViewTextBoxColumn,
            this.cntDataGridViewTextBoxColumn,
            this.userslistDataGridViewTextBoxColumn,
            this.pluginidDataGridViewTextBoxColumn,
            this.useridDataGridViewTextBoxColumn});
            this.GV1.DataSource = this.ldataTableBS;
            this.GV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GV1.Location = new System.Drawing.Point(0, 0);
            this.GV1.Margin = new System.Windows.Forms.Padding(4);
            this.GV1.MultiSelect = false;
            this.GV1.Name = "GV1";
            this.GV1.ReadOnly = true;
            this.GV1.RowHeadersWidth = 51;
            this.GV1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GV1.Size = new System.Drawing.Size(982, 253);
            this.GV1.TabIndex = 5;
            // 
            // userslistDataGridViewTextBoxColumn
            // 
            this.userslistDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.userslistDataGridViewTextBoxColumn.DataPropertyName = "userslist";
            this.userslistDataGridViewTextBoxColumn.HeaderText = "Список пользователей";
            this.userslistDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.userslistDataGridViewTextBoxColumn.Name = "userslistDataGridViewTextBoxColumn";
            this.userslistDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pluginnameDataGridViewTextBoxColumn
            // 
            this.pluginnameDataGridViewTextBoxColumn.DataPropertyName = "pluginname";
            this.pluginnameDataGridViewTextBoxColumn.HeaderText = "Имя плагина";
            this.pluginnameDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.pluginnameDataGridViewTextBoxColumn.Name = "pluginnameDataGridViewTextBoxColumn";
            this.pluginnameDataGridViewTextBoxColumn.ReadOnly = true;
            this.pluginnameDataGridViewTextBoxColumn.Width = 125;
            // 
            // dbeginDataGridViewTextBoxColumn
            // 
            this.dbeginDataGridViewTextBoxColumn.DataPropertyName = "dbegin";
            this.dbeginDataGridViewTextBoxColumn.HeaderText = "Дата начала";
            this.dbeginDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.dbeginDataGridViewTextBoxColumn.Name = "dbeginDataGridViewTextBoxColumn";
            this.dbeginDataGridViewTextBoxColumn.ReadOnly = true;
            this.dbeginDataGridViewTextBoxColumn.Width = 125;
            // 
            // dendDataGridViewTextBoxColumn
            // 
            this.dendDataGridViewTextBoxColumn.DataPropertyName = "dend";
            this.dendDataGridViewTextBoxColumn.HeaderText = "Дата окончания";
            this.dendDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.dendDataGridViewTextBoxColumn.Name = "dendDataGridViewTextBoxColumn";
            this.dendDataGridViewTextBoxColumn.ReadOnly = true;
            this.dendDataGridViewTextBoxColumn.Width = 125;
            // 
            // cntnowDataGridViewTextBoxColumn
            // 
            this.cntnowDataGridViewTextBoxColumn.DataPropertyName = "cntnow";
            this.cntnowDataGridViewTextBoxColumn.HeaderText = "Счетчик";
            this.cntnowDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cntnowDataGridViewTextBoxColumn.Name = "cntnowDataGridViewTextBoxColumn";
            this.cntnowDataGridViewTextBoxColumn.ReadOnly = true;
            this.cntnowDataGridViewTextBoxColumn.Width = 125;
            // 
            // cntDataGridViewTextBoxColumn
            // 
            this.cntDataGridViewTextBoxColumn.DataPropertyName = "cnt";
            this.cntDataGridViewTextBoxColumn.HeaderText = "Кол-во допустимых машин";
            this.cntDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.cntDataGridViewTextBoxColumn.Name = "cntDataGridViewTextBoxColumn";
            this.cntDataGridViewTextBoxColumn.ReadOnly = true;
            this.cntDataGridViewTextBoxColumn.Width = 125;
            // 
            // pluginidDataGridViewTextBoxColumn
            // 
            this.pluginidDataGridViewTextBoxColumn.DataPropertyName = "pluginid";
            this.pluginidDataGridViewTextBoxColumn.HeaderText = "pluginid";
            this.pluginidDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.pluginidDataGridViewTextBoxColumn.Name = "pluginidDataGridViewTextBoxColumn";
            this.pluginidDataGridViewTextBoxColumn.ReadOnly = true;
            this.pluginidDataGridViewTextBoxColumn.Visible = false;
            this.pluginidDataGridViewTextBoxColumn.Width = 125;
            // 
            // useridDataGridViewTextBoxColumn
            // 
            this.useridDataGridViewTextBoxColumn.DataPropertyName = "userid";
            this.useridDataGridViewTextBoxColumn.HeaderText = "userid";
            this.useridDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.useridDataGridViewTextBoxColumn.Name = "useridDataGridViewTextBoxColumn";
            this.useridDataGridViewTextBoxColumn.ReadOnly = true;
            this.useridDataGridViewTextBoxColumn.Visible = false;
            this.useridDataGridViewTextBoxColumn.Width = 50;
            // 
            // ldataTableBS
            // 
            this.ldataTableBS.AllowNew = false;
            this.ldataTableBS.DataMember = "list";
            this.ldataTableBS.DataSource = typeof(Torrefen.LdataTable);
            // 
            // FrmDataBaseUsers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(982, 253);
            this.Controls.Add(this.GV1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(1000, 300);
            this.Name = "FrmDataBaseUsers";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "База данных пользователей";
            ((System.ComponentModel.ISupportInitialize)(this.GV1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ldataTableBS)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView GV1;
        public System.Windows.Forms.BindingSource ldataTableBS;
        private System.Windows.Forms.DataGridViewTextBoxColumn pluginnameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dbeginDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dendDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntnowDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cntDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn userslistDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pluginidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn useridDataGridViewTextBoxColumn;
    }
}
