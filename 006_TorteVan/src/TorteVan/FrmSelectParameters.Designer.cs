namespace TorteVan
{
    partial class FrmSelectParameters
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckedListBox chlbxParams;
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
            this.chlbxParams = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.Text = "Параметры";
            // 
            // chlbxParams
            // 
            this.chlbxParams.Location = new System.Drawing.Point(12, 28);
            this.chlbxParams.Name = "chlbxParams";
            this.chlbxParams.Size = new System.Drawing.Size(276, 270);
            this.chlbxParams.CheckOnClick = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(213, 305);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSelectParameters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 340);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chlbxParams);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmSelectParameters";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Параметры для обновления";
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
