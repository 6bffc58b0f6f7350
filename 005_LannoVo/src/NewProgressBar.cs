/*
 * A progress bar that paints itself: it draws the system bar frame, a filled part in proportion to
 * Value, and a centred "Value / Maximum" caption in black monospace text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    public class NewProgressBar : ProgressBar
    {
        public NewProgressBar()
        {
            // With UserPaint on, the control draws through the OnPaint override below rather than
            // leaving painting to the system.
            this.SetStyle(ControlStyles.UserPaint, true);
        }
        protected override void OnPaint(PaintEventArgs pe)
        {
            Rectangle rect = this.ClientRectangle;
            Graphics g = pe.Graphics;

            // Визуальный стиль отрисовки
            ProgressBarRenderer.DrawHorizontalBar(g, rect);

            if (this.Value > 0)
            {
                // The fill width is Value divided by Maximum, times the client width, counted from
                // zero rather than from Minimum. For example, Value 25, Maximum 100 and a 500 px
                // width give 125 px.
                Rectangle rect2 = new Rectangle(rect.X, rect.Y, (int)Math.Round(((float)Value / Maximum) * rect.Width), rect.Height);
                ProgressBarRenderer.DrawHorizontalChunks(g, rect2);
            }

            // Отрисовка прогресса прямо на прогресс-баре
            using (Font f = new Font(FontFamily.GenericMonospace, 10))
            {              
                SizeF fSize = g.MeasureString(string.Format("{0} / {1}", Value, Maximum), f);
                // Centres the caption using its measured size; the +2 moves it slightly down.
                Point pPoint = new Point((int)(rect.Width / 2 - fSize.Width / 2), (int)(rect.Height / 2 - fSize.Height / 2 +2));

                g.DrawString(string.Format("{0} / {1}", Value, Maximum), f, Brushes.Black, pPoint);
            }
        }
    }
}
