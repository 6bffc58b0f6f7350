/*
 * Control that paints its own bounds as a rectangle in its fore colour, serving as a thin divider.
 */
using System.Windows.Forms;

namespace LannoVo
{
    internal class MyLine : Control
    {
        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.Pen myPen = new System.Drawing.Pen(ForeColor, Width);
            e.Graphics.DrawRectangle(myPen, 0, 0, Width, Height);
            base.OnPaint(e);
        }
    }
}
