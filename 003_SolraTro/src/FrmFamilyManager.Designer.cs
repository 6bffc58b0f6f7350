namespace SolraTro
{
    partial class FrmFamilyManager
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
            this.dgv1 = new System.Windows.Forms.DataGridView();
            this.namePar = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.group = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.instance = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnOk = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).BeginInit();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.AllowUserToDeleteRows = false;
            this.dgv1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgv1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.namePar,
            this.group,
            this.instance});
            this.dgv1.Location = new System.Drawing.Point(12, 12);
            this.dgv1.RowHeadersVisible = false;
            this.dgv1.Size = new System.Drawing.Size(560, 380);
            // 
            // namePar
            // 
            this.namePar.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.namePar.HeaderText = "Имя параметра";
            this.namePar.ReadOnly = true;
            // 
            // group
            // 
            this.group.HeaderText = "Группа";
            this.group.Width = 220;
            // 
            // instance
            // 
            this.instance.HeaderText = "Экземпляр";
            this.instance.Width = 80;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(482, 400);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Готово";
            // 
            // FrmFamilyManager
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(584, 440);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnOk);
            this.KeyPreview = true;
            this.Name = "FrmFamilyManager";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Family Manager";
            ((System.ComponentModel.ISupportInitialize)(this.dgv1)).EndInit();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.DataGridView dgv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn namePar;
        private System.Windows.Forms.DataGridViewComboBoxColumn group;
        private System.Windows.Forms.DataGridViewCheckBoxColumn instance;
        public System.Windows.Forms.Button btnOk;
    }
}
