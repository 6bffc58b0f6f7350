using System.Drawing;
using System.Windows.Forms;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Окно хода длительной обработки: подпись "префикс значение / всего" над полосой прогресса
    /// </summary>
    public class ProgressWindow : BimForm
    {
        private Label lbl1;
        private ProgressBar progressBar1;
        private string prefix = "";

        public ProgressWindow(int max)
        {
            lbl1 = new Label { Dock = DockStyle.Top, Height = 20 };
            progressBar1 = new ProgressBar { Dock = DockStyle.Fill, Maximum = max };
            Controls.Add(progressBar1);
            Controls.Add(lbl1);
            ClientSize = new Size(500, 50);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        public void SetPrefix(string prefix)
        {
            this.prefix = prefix;
            UpdateProgress(progressBar1.Value);
        }

        public void UpdateProgress(int value)
        {
            progressBar1.Value = value;
            lbl1.Text = prefix + value + " / " + progressBar1.Maximum;
            Refresh();
        }
    }
}
