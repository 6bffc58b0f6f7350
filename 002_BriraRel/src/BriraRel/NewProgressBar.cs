/*
 * Custom-painted progress bars: the base draws the themed track, a chunk strip proportional to
 * Value over Maximum and a centred "Value / Maximum" label, and the subclass paints a fixed title
 * over that.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BriraRel
{
    public class NewProgressBar : ProgressBar
    {
        public NewProgressBar()
        {
            // UserPaint makes WinForms send painting through OnPaint below instead of the native
            // control.
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            Rectangle bounds = this.ClientRectangle;
            Graphics graphics = pe.Graphics;
            ProgressBarRenderer.DrawHorizontalBar(graphics, bounds);

            if (Value > 0)
            {
                // The fill width is Value/Maximum of the client width. For example, 30 of 120 on a
                // 200 px bar gives 50 px.
                Rectangle clip = new Rectangle(bounds.X, bounds.Y, (int)Math.Round(((float)Value / (float)Maximum) * bounds.Width), bounds.Height);
                ProgressBarRenderer.DrawHorizontalChunks(graphics, clip);
            }

            using (Font fnt = new Font(FontFamily.GenericMonospace, 10))
            {

                string text = string.Format("{0} / {1}", Value, Maximum);
                SizeF len = graphics.MeasureString(text, fnt);
                // Centres the measured label, nudged 2 px down.
                Point location = new Point((int)((bounds.Width / 2) - (len.Width / 2)), (int)((bounds.Height / 2) - (len.Height / 2) + 2));
                graphics.DrawString(text, fnt, Brushes.Black, location);
            }
        }
    }

    /// <summary>
    /// Полоса прогресса с заголовком операции слева
    /// </summary>
    public class NewProgressBarNew : NewProgressBar
    {
        public string nameTitle;

        public NewProgressBarNew(string nameTitle)
        {
            this.nameTitle = nameTitle;
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // The base drawing runs first, so the title lands on top of the bar and label.
            base.OnPaint(pe);
            TextRenderer.DrawText(pe.Graphics, nameTitle, Font, new Point(4, 4), Color.Black);
        }
    }
}
