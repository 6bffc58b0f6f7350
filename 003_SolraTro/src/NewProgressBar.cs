using System;
using System.Windows.Forms;
using System.Drawing;

namespace SolraTro
{
    // Полоса прогресса

    public class NewProgressBar : ProgressBar
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            Rectangle rec = this.ClientRectangle;
            Graphics g = pe.Graphics;

            ProgressBarRenderer.DrawHorizontalBar(g, rec);

            if (Value > 0)
            {
                Rectangle rect = new Rectangle(rec.X, rec.Y, (int)Math.Round(((float)Value / Maximum) * rec.Width), rec.Height);
                ProgressBarRenderer.DrawHorizontalChunks(g, rect);
            }

            using (Font f = new Font(FontFamily.GenericMonospace, 10))
            {
                string text = string.Format("{0} - {1} / {2}", nameTitle, Value, Maximum);
                SizeF len = g.MeasureString(text, f);
                Point location = new Point((int)((rec.Width / 2) - len.Width / 2), (int)((rec.Height / 2) - len.Height / 2 + 2));
                g.DrawString(text, f, Brushes.Black, location);
            }
        }

        public string nameTitle;

        public NewProgressBar(string nameTitle)
        {
            this.nameTitle = nameTitle;
            // Set the style so that the text can be written on the bar
            this.SetStyle(ControlStyles.UserPaint, true);
        }
    }
}
