namespace SolraTro
{
    partial class FrmExportClean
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.cbx1 = new System.Windows.Forms.CheckBox();
            this.tbx3 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Список моделей (Excel)";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(12, 34);
            this.tbx1.Size = new System.Drawing.Size(260, 23);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(282, 32);
            this.btnSelect.Size = new System.Drawing.Size(90, 25);
            this.btnSelect.Text = "Обзор";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Text = "Имя 3D вида, который останется";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(12, 88);
            this.tbx2.Size = new System.Drawing.Size(360, 23);
            // 
            // cbx1
            // 
            this.cbx1.AutoSize = true;
            this.cbx1.Location = new System.Drawing.Point(12, 120);
            this.cbx1.Text = "Не открывать рабочие наборы, имя которых содержит";
            // 
            // tbx3
            // 
            this.tbx3.Location = new System.Drawing.Point(12, 144);
            this.tbx3.Size = new System.Drawing.Size(360, 23);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(282, 178);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Выгрузить";
            // 
            // FrmExportClean
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 218);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx2);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.tbx3);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmExportClean";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Выгрузка очищенных моделей";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbx1;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbx2;
        public System.Windows.Forms.CheckBox cbx1;
        public System.Windows.Forms.TextBox tbx3;
        public System.Windows.Forms.Button btnOk;
    }
}
