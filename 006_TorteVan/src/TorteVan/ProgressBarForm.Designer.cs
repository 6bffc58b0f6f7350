namespace TorteVan
{
    partial class ProgressBarForm
    {
        private System.ComponentModel.IContainer components = null;
        public ProgressBarSample.CustomProgressBar customProgressBar1;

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
            this.customProgressBar1 = new ProgressBarSample.CustomProgressBar();
            this.SuspendLayout();
            // 
            // customProgressBar1
            // 
            this.customProgressBar1.DisplayStyle = ProgressBarSample.ProgressBarDisplayText.Percentage;
            this.customProgressBar1.Location = new System.Drawing.Point(12, 12);
            this.customProgressBar1.Name = "customProgressBar1";
            this.customProgressBar1.Size = new System.Drawing.Size(376, 26);
            // 
            // ProgressBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 50);
            this.Controls.Add(this.customProgressBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ProgressBarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Обработка";
            this.ResumeLayout(false);
        }
    }
}
