/*
 * Shows the closing step reached after removal. Close, Cancel or closing the window exits the
 * application, and Back shows Global's previous window.
 */
using System;
using System.Windows.Forms;

namespace BIMInstall
{
    public partial class Win6 : Form
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        private string Text_S;
        public Win6()
        {
            InitializeComponent();
            string s = Common.GetValueByParamSection("Common", "PluginName", Global.Ilist);
            Text_S = s;

            SetTextByLang();
        }
        /// <summary>
        /// Установка текста согласно выбранному языку
        /// </summary>
        private void SetTextByLang()
        {
            // Each caption is translated from its current text, so on a later showing TR.GT
            // receives the text set by the previous pass. The title is always translated from
            // Text_S.
            T1.Text = TR.GT(T1.Text);
            T3.Text = TR.GT(T3.Text);
            T2.Text = TR.GT(T2.Text);

            BDown.Text = TR.GT(BDown.Text);
            BUp.Text = TR.GT(BUp.Text);
            BCancel.Text = TR.GT(BCancel.Text);

            this.Text = TR.GT(Text_S);
        }
        private void BCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void BDown_Click(object sender, EventArgs e)
        {
            Form f2 = Global.GetPrevWindow();
            // Hide keeps the form alive, because FormClosed here would exit the application.
            if (f2 != null) { this.Hide(); f2.Show(); }

        }

        private void Win2_FormClosed(object sender, FormClosedEventArgs e)
        {
            Application.Exit();
        }

        private void Win2_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                SetTextByLang();
            }
        }

        private void BUp_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }
    }
}
