using System.Drawing;
using System.Windows.Forms;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Окно хода двухуровневой обработки: общий ход (1) и ход внутри шага (2)
    /// </summary>
    public class DualProgressWindow : BimForm
    {
        private Label lbl1, lbl2;
        private ProgressBar progressBar1, progressBar2;
        private string prefix1, prefix2;

        public DualProgressWindow(int total1, int total2, string prefix1, string prefix2)
        {
            this.prefix1 = prefix1;
            this.prefix2 = prefix2;
            lbl1 = new Label { Location = new Point(5, 5), Size = new Size(490, 20) };
            progressBar1 = new ProgressBar { Location = new Point(5, 25), Size = new Size(490, 20), Maximum = total1 };
            lbl2 = new Label { Location = new Point(5, 50), Size = new Size(490, 20) };
            progressBar2 = new ProgressBar { Location = new Point(5, 70), Size = new Size(490, 20), Maximum = total2 };
            Controls.AddRange(new Control[] { lbl1, progressBar1, lbl2, progressBar2 });
            ClientSize = new Size(500, 95);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
        }

        public void SetTotal1(int total) { progressBar1.Maximum = total; Update1(0); }
        public void SetTotal2(int total) { progressBar2.Maximum = total; Update2(0); }
        public void SetPrefix1(string prefix) { prefix1 = prefix; Update1(progressBar1.Value); }
        public void SetPrefix2(string prefix) { prefix2 = prefix; Update2(progressBar2.Value); }

        public void Update1(int value)
        {
            progressBar1.Value = Math.Min(value, progressBar1.Maximum);
            lbl1.Text = prefix1 + " " + value + " / " + progressBar1.Maximum;
            Refresh();
        }

        public void Update2(int value)
        {
            progressBar2.Value = Math.Min(value, progressBar2.Maximum);
            lbl2.Text = prefix2 + " " + value + " / " + progressBar2.Maximum;
            Refresh();
        }
    }
}
