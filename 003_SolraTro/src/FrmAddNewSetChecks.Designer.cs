namespace SolraTro
{
    partial class FrmAddNewSetChecks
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
            this.tbxNameCheck = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Text = "Имя набора проверок";
            // 
            // tbxNameCheck
            // 
            this.tbxNameCheck.Location = new System.Drawing.Point(12, 34);
            this.tbxNameCheck.Size = new System.Drawing.Size(300, 23);
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(222, 66);
            this.btnOk.Size = new System.Drawing.Size(90, 30);
            this.btnOk.Text = "Готово";
            // 
            // FrmAddNewSetChecks
            // 
            this.AcceptButton = this.btnOk;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(324, 106);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxNameCheck);
            this.Controls.Add(this.btnOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "FrmAddNewSetChecks";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Набор проверок";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxNameCheck;
        public System.Windows.Forms.Button btnOk;
    }
}
