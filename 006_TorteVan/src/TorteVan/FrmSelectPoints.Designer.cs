namespace TorteVan
{
    partial class FrmSelectPoints
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.DataGridView dgv1;
        public System.Windows.Forms.CheckBox chbxSeeInThreeD;
        public System.Windows.Forms.Button btnSelect;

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
            this.chbxSeeInThreeD = new System.Windows.Forms.CheckBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dgv1
            // 
            this.dgv1.Location = new System.Drawing.Point(12, 12);
            this.dgv1.Name = "dgv1";
            this.dgv1.Size = new System.Drawing.Size(596, 300);
            this.dgv1.AllowUserToAddRows = false;
            this.dgv1.ReadOnly = true;
            this.dgv1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // chbxSeeInThreeD
            // 
            this.chbxSeeInThreeD.Location = new System.Drawing.Point(12, 322);
            this.chbxSeeInThreeD.Name = "chbxSeeInThreeD";
            this.chbxSeeInThreeD.Size = new System.Drawing.Size(200, 17);
            this.chbxSeeInThreeD.Text = "Показать на виде";
            this.chbxSeeInThreeD.AutoSize = true;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(483, 318);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(125, 23);
            this.btnSelect.Text = "Создать отверстия";
            // 
            // FrmSelectPoints
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(620, 380);
            this.Controls.Add(this.dgv1);
            this.Controls.Add(this.chbxSeeInThreeD);
            this.Controls.Add(this.btnSelect);
            this.Name = "FrmSelectPoints";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Найденные точки для отверстий";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
