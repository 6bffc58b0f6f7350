using System.Windows.Forms;

namespace SolraTro
{
    /// <summary>
    /// Окно прогресса без рамки по центру экрана: полоса с названием операции и счетчиком
    /// </summary>
    public class ProgressBarForm : BimForm
    {
        public ProgressBar progressBar1;
        private System.ComponentModel.IContainer components = null;

        public ProgressBarForm(int min, int max, string nameTitle)
        {
            InitializeComponent();
            progressBar1 = new NewProgressBar(nameTitle);
            progressBar1.Dock = DockStyle.Fill;
            progressBar1.Name = "progressBar1";
            Controls.Add(progressBar1);
            progressBar1.Minimum = min;
            progressBar1.Maximum = max;
        }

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
            this.SuspendLayout();
            this.ClientSize = new System.Drawing.Size(500, 30);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ProgressBarForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Загрузка";
            this.ResumeLayout(false);
        }
    }
}
