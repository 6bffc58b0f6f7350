namespace TorteVan
{
    partial class FrmStandHolesByPoint
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.TextBox tbx2;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.TextBox tbx6;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.TextBox tbx7;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.TextBox tbx8;
        public System.Windows.Forms.Label label5;
        public System.Windows.Forms.TextBox tbx9;
        public System.Windows.Forms.CheckBox cbx3;
        public System.Windows.Forms.CheckBox cbx4;
        public System.Windows.Forms.CheckBox cbx5;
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
            this.tbx2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbx6 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbx7 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbx8 = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbx9 = new System.Windows.Forms.TextBox();
            this.cbx3 = new System.Windows.Forms.CheckBox();
            this.cbx4 = new System.Windows.Forms.CheckBox();
            this.cbx5 = new System.Windows.Forms.CheckBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(140, 13);
            this.label1.Text = "Марка раздела";
            // 
            // tbx2
            // 
            this.tbx2.Location = new System.Drawing.Point(160, 9);
            this.tbx2.Name = "tbx2";
            this.tbx2.Size = new System.Drawing.Size(128, 20);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(140, 13);
            this.label2.Text = "Ширина, мм";
            // 
            // tbx6
            // 
            this.tbx6.Location = new System.Drawing.Point(160, 35);
            this.tbx6.Name = "tbx6";
            this.tbx6.Size = new System.Drawing.Size(128, 20);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(140, 13);
            this.label3.Text = "Высота, мм";
            // 
            // tbx7
            // 
            this.tbx7.Location = new System.Drawing.Point(160, 61);
            this.tbx7.Name = "tbx7";
            this.tbx7.Size = new System.Drawing.Size(128, 20);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(140, 13);
            this.label4.Text = "Диаметр, мм";
            // 
            // tbx8
            // 
            this.tbx8.Location = new System.Drawing.Point(160, 87);
            this.tbx8.Name = "tbx8";
            this.tbx8.Size = new System.Drawing.Size(128, 20);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(12, 116);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(140, 13);
            this.label5.Text = "Отметка от уровня, мм";
            // 
            // tbx9
            // 
            this.tbx9.Location = new System.Drawing.Point(160, 113);
            this.tbx9.Name = "tbx9";
            this.tbx9.Size = new System.Drawing.Size(128, 20);
            // 
            // cbx3
            // 
            this.cbx3.Location = new System.Drawing.Point(12, 142);
            this.cbx3.Name = "cbx3";
            this.cbx3.Size = new System.Drawing.Size(120, 17);
            this.cbx3.Text = "В стенах";
            this.cbx3.AutoSize = true;
            // 
            // cbx4
            // 
            this.cbx4.Location = new System.Drawing.Point(12, 165);
            this.cbx4.Name = "cbx4";
            this.cbx4.Size = new System.Drawing.Size(120, 17);
            this.cbx4.Text = "В перекрытии";
            this.cbx4.AutoSize = true;
            // 
            // cbx5
            // 
            this.cbx5.Location = new System.Drawing.Point(12, 188);
            this.cbx5.Name = "cbx5";
            this.cbx5.Size = new System.Drawing.Size(120, 17);
            this.cbx5.Text = "Прямоугольное";
            this.cbx5.AutoSize = true;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(213, 215);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.Text = "Готово";
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // FrmStandHolesByPoint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 250);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.tbx2);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tbx6);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.tbx7);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.tbx8);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.tbx9);
            this.Controls.Add(this.cbx3);
            this.Controls.Add(this.cbx4);
            this.Controls.Add(this.cbx5);
            this.Controls.Add(this.btnOk);
            this.Name = "FrmStandHolesByPoint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Расстановка отверстий по точке";
            this.AcceptButton = this.btnOk;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStandHolesByPoint_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
