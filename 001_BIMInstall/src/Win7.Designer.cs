namespace BIMInstall
{
    partial class Win7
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
            this.T2 = new System.Windows.Forms.TextBox();
            this.T3 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // T1
            // 
            this.T1.AutoSize = true;
            this.T1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F);
            this.T1.Location = new System.Drawing.Point(12, 18);
            this.T1.Name = "T1";
            this.T1.Text = "Согласие с условиями";
            // 
            // T2
            // 
            this.T2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.T2.Location = new System.Drawing.Point(16, 70);
            this.T2.Multiline = true;
            this.T2.Name = "T2";
            this.T2.ReadOnly = true;
            this.T2.Size = new System.Drawing.Size(560, 80);
            this.T2.Text = "Продолжая установку, вы принимаете условия лицензионного соглашения и даете согласие на обработку персональных данных.";
            // 
            // T3
            // 
            this.T3.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.T3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.T3.Location = new System.Drawing.Point(16, 160);
            this.T3.Multiline = true;
            this.T3.Name = "T3";
            this.T3.ReadOnly = true;
            this.T3.Size = new System.Drawing.Size(560, 50);
            this.T3.Text = "Нажмите Принимаю, чтобы продолжить, или Отмена для выхода.";
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.button1.Location = new System.Drawing.Point(463, 230);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(113, 28);
            this.button1.Text = "Отмена";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.button2.Location = new System.Drawing.Point(344, 230);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(113, 28);
            this.button2.Text = "Принимаю";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // Win7
            // 
            this.ClientSize = new System.Drawing.Size(592, 272);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.T3);
            this.Controls.Add(this.T2);
            this.Controls.Add(this.T1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Win7";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Win2_FormClosed);
            this.VisibleChanged += new System.EventHandler(this.Win2_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label T1;
        private System.Windows.Forms.TextBox T2;
        private System.Windows.Forms.TextBox T3;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
    }
}
