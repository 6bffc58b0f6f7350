using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using LannoVo;
using System.Drawing;

namespace Torrefen
{
    public class FrmDataBaseUsers : BimForm
    {
        private DataGridView GV1;
        public BindingSource ldataTableBS;
        private DataGridViewTextBoxColumn pluginnameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dbeginDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn dendDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cntnowDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cntDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn userslistDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn pluginidDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn useridDataGridViewTextBoxColumn;
        private bool finit = true;
        private string mail = "";
        private IContainer components = null;

        public FrmDataBaseUsers(string email)
        {
            InitializeComponent();
            finit = false;
            mail = email;
            upgradeDateGridView();
            TR.TranslateForm(this);
        }
       
        private void upgradeDateGridView()
        {
            if (finit) return;
            string where = "";
            where = " user.email='" + ElriBex.DBStat.ReplaceSQLChars(mail) + "' ";
            ldataTableBS.DataSource = new LdataTable(where);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.GV1 = new DataGridView();
            this.pluginnameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dbeginDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.dendDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cntnowDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.cntDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.userslistDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.pluginidDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.useridDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.ldataTableBS = new BindingSource(this.components);
            ((ISupportInitialize)(this.GV1)).BeginInit();
            ((ISupportInitialize)(this.ldataTableBS)).BeginInit();
            this.SuspendLayout();
            // 
            // GV1
            // 
            this.GV1.AllowUserToAddRows = false;
            this.GV1.AllowUserToDeleteRows = false;
            this.GV1.AutoGenerateColumns = false;
            this.GV1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GV1.Columns.AddRange(new DataGridViewColumn[] {
            this.pluginnameDataGridViewTextBoxColumn,
            this.dbeginDataGridViewTextBoxColumn,
            this.dendDataGridViewTextBoxColumn,
            this.cntnowDataGridViewTextBoxColumn,
            this.cntDataGridViewTextBoxColumn,
            this.userslistDataGridViewTextBoxColumn,
            this.pluginidDataGridViewTextBoxColumn,
            this.useridDataGridViewTextBoxColumn});
            this.GV1.DataSource = this.ldataTableBS;
            this.GV1.Dock = DockStyle.Fill;
            this.GV1.Location = new Point(0, 0);
            this.GV1.Margin = new Padding(4);
            this.GV1.MultiSelect = false;
            this.GV1.Name = "GV1";
            this.GV1.ReadOnly = true;
            this.GV1.RowHeadersWidth = 51;
            this.GV1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.GV1.Size = new Size(984, 261);
            this.GV1.TabIndex = 5;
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
            // userslistDataGridViewTextBoxColumn
            // 
            this.userslistDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.userslistDataGridViewTextBoxColumn.DataPropertyName = "userslist";
            this.userslistDataGridViewTextBoxColumn.HeaderText = "Список пользователей";
            this.userslistDataGridViewTextBoxColumn.MinimumWidth = 6;
            this.userslistDataGridViewTextBoxColumn.Name = "userslistDataGridViewTextBoxColumn";
            this.userslistDataGridViewTextBoxColumn.ReadOnly = true;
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
            this.ldataTableBS.DataSource = typeof(LdataTable);
            // 
            // FrmDataBaseUsers
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(984, 261);
            this.Controls.Add(this.GV1);
            this.Location = new Point(0, 0);
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(1000, 300);
            this.Name = "FrmDataBaseUsers";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "База данных пользователей";
            ((ISupportInitialize)(this.GV1)).EndInit();
            ((ISupportInitialize)(this.ldataTableBS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
