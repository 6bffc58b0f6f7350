/*
 * Shows the final success step. Close, Cancel or closing the window exits the application, and
 * Back shows Global's previous window. Captions are translated again through TR.GT whenever the
 * form becomes visible, and the title is taken from the PluginName setting.
 */
using System;
using System.Windows.Forms;

namespace BIMInstall
{
    // Окно "Установка успешно завершена"
    public partial class Win4 : Form
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        private string Text_S;
        public Win4()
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
            T1.Text = TR.GT("Установка завершена");
            T3.Text = TR.GT("Для выхода нажмите кнопку Закрыть.");
            T2.Text = TR.GT("Плагин успешно установлен.");

            // Back and Cancel are disabled in the designer, but their captions are still
            // translated.
            BDown.Text = TR.GT("< Назад");
            BUp.Text = TR.GT("Закрыть");
            BCancel.Text = TR.GT("Отмена");

            this.Text = TR.GT(Text_S);
        }
        private void BCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void BDown_Click(object sender, EventArgs e)
        {
            Form f2 = Global.GetPrevWindow();
            // Hiding rather than closing matters, because FormClosed on this form calls
            // Application.Exit.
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
