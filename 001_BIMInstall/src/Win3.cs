/*
 * Shows the ready-to-install step of the wizard. Next runs Installer.Install on Global.Ilist. On
 * success it hides this form and shows Global's next window, or creates and registers a Win4 when
 * Global returns none. Back shows Global's previous window, and Cancel or closing the form exits
 * the application. Captions are translated through TR.GT when the form is built and each time it
 * becomes visible.
 */
using System;
using System.Windows.Forms;

namespace BIMInstall
{
    // Окно "Готов к установке"
    public partial class Win3 : Form
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        private string Text_S;
        public Win3()
        {
            InitializeComponent();
            string s = Common.GetValueByParamSection("Common", "PluginName", Global.Ilist);
            // Text_S holds the PluginName value from the Common section of Global.Ilist and
            // becomes the translated window title.
            Text_S = s;

            SetTextByLang();
        }
        /// <summary>
        /// Установка текста согласно выбранному языку
        /// </summary>
        private void SetTextByLang()
        {
            T1.Text = TR.GT("Подтверждение установки");
            T3.Text = TR.GT("Для начала установки нажмите кнопку Далее.");
            T2.Text = TR.GT("Установщик готов к установке плагина на ваш компьютер.");

            BDown.Text = TR.GT("< Назад");
            BUp.Text = TR.GT("Далее >");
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
            // Hide is used rather than Close because FormClosed here calls Application.Exit. With
            // no previous window the button does nothing.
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
            string ErrString = "";
            // On failure, the error text returned through the ref argument is shown, and the
            // application exits without moving to a later step.
            if (!Installer.Install(Global.Ilist, ref ErrString))
            {
                MessageBox.Show(TR.GT("Произошла ошибка при установке: ") + ErrString, TR.GT("Внимание!"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                Application.Exit();
                return;
            }
            // Переключаемся на следующее окно и показываем установщик
            Form f2 = Global.GetNextWindow();
            if (f2 != null) { this.Hide(); f2.Show(); }
            else
            {
                Win4 w4 = new Win4();
                Global.AddWindow(w4);
                this.Hide(); w4.Show();
            }
        }
    }
}
