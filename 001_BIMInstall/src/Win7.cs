using System;
using System.Windows.Forms;

namespace BIMInstall
{
    // Окно "Подтверждение установки"
    public partial class Win7 : Form
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        private string Text_S;
        public Win7()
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
            // As in Win6, the current captions pass back through TR.GT; the constructor and the
            // first show already run this twice before the user sees the window.
            T1.Text = TR.GT(T1.Text);
            T3.Text = TR.GT(T3.Text);
            T2.Text = TR.GT(T2.Text);

            button1.Text = TR.GT(button1.Text);
            button2.Text = TR.GT(button2.Text);

            this.Text = TR.GT(Text_S);
        }
        private void BCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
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

        private void button1_Click(object sender, EventArgs e)
        {
            // Окно показано до главного цикла: по этому результату Main завершает установщик
            DialogResult = DialogResult.Abort;
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // If Global's current window is this one, hiding it ends the ShowDialog call in Main,
            // which then starts the main loop; button1 (Abort) makes Main return instead.
            Form f = Global.GetCurrentWindow();
            if(f!=null) { f.Hide(); }
        }
    }
}
