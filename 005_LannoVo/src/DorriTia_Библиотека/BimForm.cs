using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorriTia_Библиотека
{
    /// <summary>
    /// Базовая форма надстроек: размеры из дизайнера пересчитываются под DPI экрана
    /// </summary>
    public class BimForm : Form
    {
        /// <summary>
        /// Размер клиентской области формы в дизайнере (96 DPI)
        /// </summary>
        protected Size _designerSize;

        /// <summary>
        /// Масштаб экрана относительно 96 DPI
        /// </summary>
        protected float _scale = 1f;

        public BimForm()
        {
            using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                _scale = g.DpiX / 96f;
        }

        /// <summary>
        /// Размер из дизайнера в точках экрана
        /// </summary>
        protected int S(int value)
        {
            return (int)(value * _scale);
        }
    }
}
