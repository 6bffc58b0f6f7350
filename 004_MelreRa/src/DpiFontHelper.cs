/*
 * Reads the form's horizontal screen DPI, maps it to a Segoe UI point size, and assigns that
 * single Font object to the form and every nested control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MelreRa
{
    public static class DpiFontHelper
    {
        public static void ApplyAutoFont(Form form)
        {
            if (form == null) return;

            float dpi;
            using (Graphics graphics = form.CreateGraphics())
            {
                dpi = graphics.DpiX;
            }

            // Rounding lets a reading such as 119.6 match case 120; any unlisted DPI, such as 110,
            // falls to the default of 8pt.
            int standardDpi = (int)Math.Round(dpi, MidpointRounding.AwayFromZero);

            // 🔹 УМЕНЬШЕННЫЕ ШРИФТЫ (компактные)
            float fontSize;
            // Point size shrinks as DPI rises: 96 gives 9pt, while 192 gives 5pt.
            switch (standardDpi)
            {
                case 96:
                    fontSize = 9f;
                    break;
                case 120:
                    fontSize = 7f;
                    break;
                case 144:
                    fontSize = 6f;
                    break;
                case 168:
                    fontSize = 5.5f;
                    break;
                case 192:
                    fontSize = 5f;
                    break;
                default:
                    fontSize = 8f;
                    break;
            }

            // Every control shares this one Font instance, and nothing here disposes it.
            Font font = new Font("Segoe UI", fontSize, GraphicsUnit.Point);
            ApplyFontRecursive(form, font);
        }

        private static void ApplyFontRecursive(Control parent, Font font)
        {
            parent.Font = font;
            foreach (Control child in parent.Controls)
            {
                child.Font = font;
                // A child with children gets its Font set twice, here and again as the parent in
                // the recursive call.
                if (child.HasChildren)
                    ApplyFontRecursive(child, font);
            }
        }
    }
}
