namespace BIMInstall
{
    partial class Win6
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.T1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.T3 = new System.Windows.Forms.TextBox();
            this.T2 = new System.Windows.Forms.TextBox();
            this.BDown = new System.Windows.Forms.Button();
            this.BUp = new System.Windows.Forms.Button();
            this.BCancel = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // T1
            // 
            this.T1.AutoSize = true;
            this.T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.T1.Location = new System.Drawing.Point(12, 18);
            this.T1.Name = "T1";
            this.T1.Text = "Удаление завершено";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.T3);
            this.panel1.Controls.Add(this.T2);
            this.panel1.Location = new System.Drawing.Point(-5, 89);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(694, 318);
            // 
            // T2
            // 
            this.T2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.T2.Location = new System.Drawing.Point(26, 22);
            this.T2.Multiline = true;
            this.T2.Name = "T2";
            this.T2.ReadOnly = true;
            this.T2.Size = new System.Drawing.Size(620, 60);
            this.T2.Text = "Плагин успешно удален.";
            // 
            // T3
            // 
            this.T3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.T3.Location = new System.Drawing.Point(26, 100);
            this.T3.Multiline = true;
            this.T3.Name = "T3";
            this.T3.ReadOnly = true;
            this.T3.Size = new System.Drawing.Size(620, 60);
            this.T3.Text = "Для выхода нажмите кнопку Закрыть.";
            // 
            // BDown
            // 
            this.BDown.Enabled = false;
            this.BDown.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.BDown.Location = new System.Drawing.Point(313, 421);
            this.BDown.Name = "BDown";
            this.BDown.Size = new System.Drawing.Size(113, 28);
            this.BDown.Text = "< Назад";
            this.BDown.Click += new System.EventHandler(this.BDown_Click);
            // 
            // BUp
            // 
            this.BUp.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.BUp.Location = new System.Drawing.Point(432, 421);
            this.BUp.Name = "BUp";
            this.BUp.Size = new System.Drawing.Size(113, 28);
            this.BUp.Text = "Закрыть";
            this.BUp.Click += new System.EventHandler(this.BUp_Click);
            // 
            // BCancel
            // 
            this.BCancel.Enabled = false;
            this.BCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.BCancel.Location = new System.Drawing.Point(551, 421);
            this.BCancel.Name = "BCancel";
            this.BCancel.Size = new System.Drawing.Size(113, 28);
            this.BCancel.Text = "Отмена";
            this.BCancel.Click += new System.EventHandler(this.BCancel_Click);
            // 
            // Win6
            // 
            this.ClientSize = new System.Drawing.Size(684, 461);
            this.Controls.Add(this.BCancel);
            this.Controls.Add(this.BUp);
            this.Controls.Add(this.BDown);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.T1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Win6";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Win2_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.Win2_VisibleChanged);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label T1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox T2;
        private System.Windows.Forms.TextBox T3;
        private System.Windows.Forms.Button BDown;
        private System.Windows.Forms.Button BUp;
        private System.Windows.Forms.Button BCancel;
    }
}
