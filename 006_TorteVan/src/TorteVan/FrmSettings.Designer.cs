namespace TorteVan
{
    partial class FrmSettings
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.CheckBox chbxUnionHoles;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbxUnionX;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbxUnionY;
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
            this.chbxUnionHoles = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tbxUnionX = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbxUnionY = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chbxUnionHoles
            // 
            this.chbxUnionHoles.Location = new System.Drawing.Point(12, 12);
            this.chbxUnionHoles.Name = "chbxUnionHoles";
            this.chbxUnionHoles.Size = new System.Drawing.Size(200, 17);
            this.chbxUnionHoles.Text = "Объединять отверстия";
            this.chbxUnionHoles.AutoSize = true;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.Text = "Зазор по X, мм";
            // 
            // tbxUnionX
            // 
            this.tbxUnionX.Location = new System.Drawing.Point(160, 37);
            this.tbxUnionX.Name = "tbxUnionX";
            this.tbxUnionX.Size = new System.Drawing.Size(128, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 66);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.Text = "Зазор по Y, мм";
            // 
            // tbxUnionY
            // 
            this.tbxUnionY.Location = new System.Drawing.Point(160, 63);
            this.tbxUnionY.Name = "tbxUnionY";
            this.tbxUnionY.Size = new System.Drawing.Size(128, 20);
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(213, 95);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // FrmSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 130);
            this.Controls.Add(this.chbxUnionHoles);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbxUnionX);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbxUnionY);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmSettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Настройки объединения отверстий";
            this.AcceptButton = this.btnOk;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
