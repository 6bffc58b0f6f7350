namespace TorteVan
{
    partial class FrmAddHolesByLevels
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.CheckedListBox chlbxLevels;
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
            this.chlbxLevels = new System.Windows.Forms.CheckedListBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(200, 13);
            this.label1.Text = "Уровни";
            // 
            // chlbxLevels
            // 
            this.chlbxLevels.Location = new System.Drawing.Point(12, 28);
            this.chlbxLevels.Name = "chlbxLevels";
            this.chlbxLevels.Size = new System.Drawing.Size(276, 230);
            this.chlbxLevels.CheckOnClick = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(213, 265);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // FrmAddHolesByLevels
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chlbxLevels);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmAddHolesByLevels";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Добавить отверстия на уровни";
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
