/*
 * A borderless, screen-centred window that shows a NewProgressBar filling the client area, with a
 * label docked above it. The constructor first runs InitializeComponent for the form settings. It
 * then builds the bar and the label and sets the range. Callers reach progressBar1 and label1
 * directly to update the value and the caption text.
 */
using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    public class ProgressBarForm : BimForm
    {
        public ProgressBar progressBar1;
        // Подпись над полосой: что сейчас выполняется (MelreRa: листы спецификаций)
        public Label label1;


        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The progressBar1 field is typed as ProgressBar but holds a NewProgressBar, so it paints
        /// with the custom caption.
        /// </summary>
        public ProgressBarForm(int min, int max)
        {
            this.InitializeComponent();
            this.progressBar1 = new NewProgressBar();
            this.SuspendLayout();

            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;

            this.progressBar1.Location = new System.Drawing.Point(0, 0);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(500, 30);
            this.progressBar1.TabIndex = 0;
            this.progressBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.Add(this.progressBar1);
            this.label1 = new Label() { Dock = DockStyle.Top };
            this.Controls.Add(this.label1);
            // The height grows by the label's height so the bar keeps its 30 px strip below the
            // label.
            this.ClientSize = new Size(500, 30 + this.label1.Height);
            // The ProgressBar setters throw on negative values and adjust the other bound when the
            // order is crossed.
            this.progressBar1.Minimum = min;
            this.progressBar1.Maximum = max;
        }
        /// <summary>
        /// The components field is only ever null, so in practice this only runs the base Dispose.
        /// </summary>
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

            // 
            // ProgressBarForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(500, 30);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "ProgressBarForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Загрузка";
            this.ResumeLayout(false);
        }
    }
}
