/*
 * Offers a choice between restoring and removing the plugin. For an MSI, Main runs this form
 * directly once Win7 is accepted. Both radio buttons have AutoCheck off, so their Click handlers
 * set Checked by hand to keep exactly one selected. Ready runs Installer.UnInstall on
 * Global.Ilist, and for restore also Installer.Install. It then moves to Global's next window, or
 * to a new Win4 after restore or a new Win6 after removal. Any failure shows a message and exits
 * the application.
 */
using System;
using System.Windows.Forms;


namespace BIMInstall
{
    public partial class Win5 : Form
    {
        /// <summary>
        /// Значение по умолчанию
        /// </summary>
        private string sValue;
        /// <summary>
        /// Задает значение по умолчанию
        /// </summary>
        public Win5()
        {
            InitializeComponent();
            sValue = Common.GetValueByParamSection("Common", "PluginName", Global.Ilist);

            SetTextByLang();

            this.TopMost = true; // Для прорисовки окошка первым
        }
        /// <summary>
        /// Установка текста согласно выбранному языку
        /// </summary>
        private void SetTextByLang()
        {
            T1.Text = TR.GT("Вас приветствует мастер установки");
            T5.Text = TR.GT("Удалить");
            T4.Text = TR.GT("Восстановить");
            T3.Text = TR.GT("Выберите, следует ли восстановить или удалить плагин");

            BDown.Text = TR.GT("< Назад");
            BUp.Text = TR.GT("Готово");
            BCancel.Text = TR.GT("Отмена");

            // The same PluginName value fills both the heading under T1 and the window title.
            T2.Text = TR.GT(sValue);
            this.Text = TR.GT(sValue);
        }
        private void BCancel_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void T4_Click(object sender, EventArgs e)
        {
            // Clicking does not change Checked by itself, so both buttons are set here. T4 starts
            // checked from the designer, so restore is the default.
            T4.Checked = true; T5.Checked = false; 
        }

        private void T5_Click(object sender, EventArgs e)
        {
            T5.Checked = true; T4.Checked = false;
        }

        private void BDown_Click(object sender, EventArgs e)
        {
            Form f2 = Global.GetPrevWindow();
            // Back is disabled in the designer, so this runs only if something enables it.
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
            // T4 (restore) checked means uninstall and then install, stopping at the first
            // failure. Otherwise only the uninstall runs.
            if (T4.Checked)
            {
                // Выполняем операцию удаления предыдущей версии
                if (!Installer.UnInstall(Global.Ilist, ref ErrString))
                {
                    // ErrString is passed by ref, and whatever the failing call left in it is
                    // appended to the message.
                    MessageBox.Show("Произошла ошибка при удалении: " + ErrString, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                // Выполняем операцию установки следующей версии
                if (!Installer.Install(Global.Ilist, ref ErrString))
                {
                    MessageBox.Show("Произошла ошибка при установке: " + ErrString, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                // Переключаемся на следующее окно и показываем установщик
                Form f2 = Global.GetNextWindow();
                // A new Win4 is created and registered only when Global returns no next window.
                if (f2 != null) { this.Hide(); f2.Show(); }
                else
                {
                    Win4 w4 = new Win4();
                    Global.AddWindow(w4);
                    this.Hide(); w4.Show();
                }
            }
            else 
            {
                // Выполняем операцию удаления предыдущей версии
                if (!Installer.UnInstall(Global.Ilist, ref ErrString))
                {
                    MessageBox.Show("Произошла ошибка при удалении: " + ErrString, "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Application.Exit();
                    return;
                }

                // Переключаемся на следующее окно и показываем установщик
                Form f2 = Global.GetNextWindow();
                if (f2 != null) { this.Hide(); f2.Show(); }
                else
                {
                    // After removal alone, the fallback is Win6 instead of Win4.
                    Win6 w6 = new Win6();
                    Global.AddWindow(w6);
                    this.Hide(); w6.Show();
                }
            }
        }
    }
}
