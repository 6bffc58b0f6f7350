using System;
using System.Drawing;
using System.Windows.Forms;

namespace LannoVo
{
    /// <summary>
    /// DPI-независимый помощник для авто-подбора размера шрифта WinForms
    /// в зависимости от разрешения экрана.
    /// </summary>
    public static class DpiFontHelper
    {
        /// <summary>
        /// Автоматически подбирает размер шрифта в зависимости от DPI экрана.
        /// </summary>
        /// <param name="form">Форма, для которой нужно применить шрифт.</param>
        public static void ApplyAutoFont(Form form)
        {
            // A null form leaves nothing changed; no font is created.
            if (form == null) return;

            // Получаем DPI
            float dpiX;
            using (Graphics g = form.CreateGraphics())
            {
                dpiX = g.DpiX;
            }

            // Rounds first so a reading like 143.9 still matches the 144 case.
            int dpi = (int)Math.Round(dpiX, MidpointRounding.AwayFromZero);

            // Базовый шрифт
            float fontSize;

            // Only exact DPI values get a specific size; anything else, such as 110 or 240, falls
            // to 8pt. Sizes shrink as DPI grows, so 192 DPI gets 5pt against 9pt at 96.
            switch (dpi)
            {
                case 96:   // 100%
                    fontSize = 9f;
                    break;

                case 120:  // 125% (если доступно)
                    fontSize = 7f;
                    break;

                case 144:  // 150%
                    fontSize = 6f;
                    break;

                case 168:  // 175% (если доступно)
                    fontSize = 5.5f;
                    break;

                case 192:  // 200%
                    fontSize = 5f;
                    break;

                default:
                    fontSize = 8f;
                    break;
            }

            // One Font instance is shared by the form and every nested control.
            Font font = new Font("Segoe UI", fontSize, GraphicsUnit.Point);

            // Рекурсивное применение шрифта ко всем контролам
            ApplyFontRecursive(form, font);
        }

        private static void ApplyFontRecursive(Control parent, Font font)
        {
            parent.Font = font;

            foreach (Control c in parent.Controls)
            {
                // Each child is set here and again as parent when recursed into; the repeat
                // assigns the same font.
                c.Font = font;
                if (c.HasChildren)
                    ApplyFontRecursive(c, font);
            }
        }
    }
}
