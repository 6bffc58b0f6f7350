namespace TorteVan
{
    partial class FrmAddComment
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbx1;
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
            this.label1 = new System.Windows.Forms.Label();
            this.tbx1 = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.Text = "Комментарий";
            // 
            // tbx1
            // 
            this.tbx1.Location = new System.Drawing.Point(12, 28);
            this.tbx1.Name = "tbx1";
            this.tbx1.Size = new System.Drawing.Size(336, 70);
            this.tbx1.Multiline = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(273, 112);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // FrmAddComment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 150);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx1);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmAddComment";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить комментарий";
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
