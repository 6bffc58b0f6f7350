namespace TorteVan
{
    partial class FrmCustomFilter
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.Button btnOk;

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
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.Location = new System.Drawing.Point(12, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(536, 240);
            this.dgv1.AllowUserToAddRows = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(473, 265);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmCustomFilter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(560, 300);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmCustomFilter";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Фильтры";
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
