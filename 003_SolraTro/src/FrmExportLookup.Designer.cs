namespace SolraTro
{
    partial class FrmExportLookup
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
            this.cbx1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Таблица выбора";
            // 
            // cbx1
            // 
            this.cbx1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx1.Location = new System.Drawing.Point(12, 34);
            this.cbx1.Size = new System.Drawing.Size(260, 23);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Text = "Книга Excel для выгрузки";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(12, 88);
            this.textBox1.Size = new System.Drawing.Size(260, 23);
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(282, 86);
            this.btnSelect.Size = new System.Drawing.Size(90, 25);
            this.btnSelect.Text = "Обзор";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(282, 120);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Выгрузить";
            // 
            // FrmExportLookup
            // 
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(384, 160);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbx1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmExportLookup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Выгрузка Lookup";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ComboBox cbx1;
        private System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btnSelect;
        public System.Windows.Forms.Button btnOk;
    }
}
